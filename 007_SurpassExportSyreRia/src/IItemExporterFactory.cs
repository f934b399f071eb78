namespace Surpass.Export.SyreRia;

public interface IItemExporterFactory
{
    /// <summary>
    /// The exporter registered for the item type; throws when there is none.
    /// </summary>
    IItemExporter CreateItemExporter(Type itemType);
}
