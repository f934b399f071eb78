/*
 * Builds stem XML from stem components within the given export context.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IStemExporter
{
    StemXml Export(IEnumerable<StemComponent> stemComponents, ExportContext ctx);
}
