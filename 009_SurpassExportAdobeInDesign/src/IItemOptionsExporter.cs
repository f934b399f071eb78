/*
 * Turns options into answer options XML, adding labels when the flag asks.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IItemOptionsExporter
{
    AnswerOptionsXml Export(IEnumerable<ItemOption> options, ExportContext ctx, bool addLabels);
}
