/*
 * Exports text, MathML and media components as stem content, with media of the caller's MediaXml
 * type.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IMultimediaContentExporter
{
    List<StemContent> Export<TMedia>(
        IEnumerable<MultimediaComponent> components,
        ExportContext ctx,
        bool addTrailingCarriageReturn = true)
        where TMedia : MediaXml, new();
}
