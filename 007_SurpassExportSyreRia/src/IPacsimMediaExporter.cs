/*
 * Exports a group of media together as one Pacsim media result.
 */
namespace Surpass.Export.SyreRia;

public interface IPacsimMediaExporter
{
    PacsimMediaExportResult Export(IEnumerable<Media> medias, ExportSettings settings);
}
