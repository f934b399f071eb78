/*
 * Builds the response part of a hotspot question for a given response suffix.
 */
namespace Surpass.Export.SyreRia;

public interface IHotspotResponseExporter
{
    HotspotResponseExportResult Export(HotspotQuestion item, ExportSettings settings, string responseSuffix);
}
