/*
 * Bundles an exported item with its reference-material items and the media files to package.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public record ItemExportResult(
    ItemType Item,
    IEnumerable<ItemType> SourceMaterials,
    IEnumerable<FileEntry> Medias
);
