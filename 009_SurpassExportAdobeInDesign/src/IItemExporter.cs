namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Exports one item into the context's target.
/// </summary>
public interface IItemExporter
{
    BaseItemXml Export(Item item, ExportContext ctx);
}

public interface IItemExporter<in TItem> : IItemExporter where TItem : Item
{
    BaseItemXml Export(TItem item, ExportContext ctx);
}
