/*
 * Turns tag groups into QTI metadata fields under the given export settings.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public interface ITagsExporter
{
    IEnumerable<QtimetadatafieldType> Export(IEnumerable<TagGroup> tagGroups, ExportSettings settings);
}
