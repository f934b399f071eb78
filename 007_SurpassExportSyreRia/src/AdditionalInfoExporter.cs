/*
 * Turns an item's additional HTML text and additional MathML into flow parts and asset files. Both
 * go through one HtmlExporter built from the export settings and the text-style flag, and the HTML
 * text parts come before the MathML parts.
 */
using Surpass.Export.Packaging;
using Serialization = Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia
{
    public class AdditionalInfoExporter : IAdditionalInfoExporter
    {
        public AdditionalInfoExportResult Export(IHasAdditionalInfo source, ExportSettings settings, bool keepTextStyles)
        {
            var infoParts = new List<Serialization.FlowType>();
            var assets = new List<FileEntry>();

            var htmlExporter = new HtmlExporter(settings, keepTextStyles);
            if (!string.IsNullOrEmpty(source.AdditionalHtmlText))
            {
                var result = htmlExporter.Export(source.AdditionalHtmlText);
                infoParts.AddRange(result.Html.Select(x => x.AsFlowType));
                assets.AddRange(result.Images);
            }

            // Each source is skipped when null or empty, so an item with neither gives an empty
            // result rather than an error.
            if (!string.IsNullOrEmpty(source.AdditionalMathMl))
            {
                var result = htmlExporter.Export(source.AdditionalMathMl!);
                infoParts.AddRange(result.Html.Select(x => x.AsFlowType));
                assets.AddRange(result.Images);
            }

            return new(infoParts, assets);
        }
    }

    public record AdditionalInfoExportResult(IEnumerable<Serialization.FlowType> InfoParts, IEnumerable<FileEntry> Assets);
}
