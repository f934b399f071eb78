namespace Surpass.Export.SyreRia;

/// <summary>
/// Exports an item whose type is known only at run time.
/// </summary>
public interface IItemExporter
{
    ItemExportResult Export(Item item, ExportSettings settings);
}

public interface IItemExporter<in TItem> where TItem : Item
{
    ItemExportResult Export(TItem item, ExportSettings settings);
}
