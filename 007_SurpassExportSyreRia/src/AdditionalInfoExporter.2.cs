/*
 * Turns an item's extra HTML text and extra MathML into flow parts and image files for export.
 * Both sources go through one HtmlExporter, and the HTML parts come before the MathML parts.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class AdditionalInfoExporter : IAdditionalInfoExporter
{
    public AdditionalInfoExportResult Export(
        IHasAdditionalInfo source,
        ExportSettings settings,
        bool keepTextStyles)
    {
        var infoParts = new List<FlowType>();
        var assets = new List<FileEntry>();

        // Created once per call, so both exports use the same settings and the same text-style
        // choice.
        var htmlExporter = new HtmlExporter(settings, keepTextStyles);

        // A null or empty source adds nothing, so both lists can come back empty.
        if (!string.IsNullOrEmpty(source.AdditionalHtmlText))
        {
            var additionalHtmlInfo = htmlExporter.Export(source.AdditionalHtmlText!);
            infoParts.AddRange(additionalHtmlInfo.Html.Select(x => x.AsFlowType));
            assets.AddRange(additionalHtmlInfo.Images);
        }

        if (!string.IsNullOrEmpty(source.AdditionalMathMl))
        {
            var additionalMathMlInfo = htmlExporter.Export(source.AdditionalMathMl!);
            infoParts.AddRange(additionalMathMlInfo.Html.Select(x => x.AsFlowType));
            assets.AddRange(additionalMathMlInfo.Images);
        }

        return new AdditionalInfoExportResult(infoParts, assets);
    }
}
