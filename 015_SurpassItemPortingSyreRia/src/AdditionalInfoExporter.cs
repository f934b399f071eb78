/*
 * Converts an item's additional HTML text and MathML into export flows and image entries. Both
 * inputs run through one HtmlExporter built from the settings and text-style flag, and the results
 * are returned combined.
 */
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.SyreRia;

public class AdditionalInfoExporter : IAdditionalInfoExporter
{
    public AdditionalInfoExportResult Export(IHasAdditionalInfo source, ExportSettings settings, bool keepTextStyles)
    {
        var flows = new List<FlowType>();
        var images = new List<FileEntry>();
        var exporter = new HtmlExporter(settings, keepTextStyles);

        // Null or empty text is skipped, so an item with neither input yields empty flow and image
        // lists.
        if (!string.IsNullOrEmpty(source.AdditionalHtmlText))
        {
            var result = exporter.Export(source.AdditionalHtmlText);
            flows.AddRange(result.Html.Select(x => x.AsFlowType));
            images.AddRange(result.Images);
        }

        if (!string.IsNullOrEmpty(source.AdditionalMathMl))
        {
            var result = exporter.Export(source.AdditionalMathMl);
            flows.AddRange(result.Html.Select(x => x.AsFlowType));
            images.AddRange(result.Images);
        }

        return new AdditionalInfoExportResult(flows, images);
    }
}
