namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Turns an item into the row of its sheet.
/// </summary>
public interface IItemExporter
{
    ItemRow Export(Item item, ExportSettings settings);
}

public interface IItemExporter<TItem, TRow> : IItemExporter
    where TItem : Item
    where TRow : ItemRow
{
}

public interface IItemExporterFactory
{
    IItemExporter GetExporter(Item item);
}
