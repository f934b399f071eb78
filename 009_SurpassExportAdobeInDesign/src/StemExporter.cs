/*
 * Builds an item stem by passing its components through the multimedia content exporter, with stem
 * media elements and the default trailing carriage return on the last block.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class StemExporter : IStemExporter
{
    private readonly IMultimediaContentExporter _contentExporter;

    public StemExporter(IMultimediaContentExporter contentExporter)
    {
        _contentExporter = contentExporter;
    }
        
    public StemXml Export(IEnumerable<StemComponent> stemComponents, ExportContext ctx)
    {
        var content = _contentExporter.Export<StemMediaXml>(stemComponents, ctx);
        return new StemXml { Content = content };
    }
}
