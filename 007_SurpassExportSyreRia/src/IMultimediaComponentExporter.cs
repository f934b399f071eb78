/*
 * Exports a multimedia component under the given settings, optionally keeping its text styles.
 */
namespace Surpass.Export.SyreRia;

public interface IMultimediaComponentExporter
{
    MultimediaComponentExportResult Export(MultimediaComponent component, ExportSettings settings, bool keepTextStyles);
}
