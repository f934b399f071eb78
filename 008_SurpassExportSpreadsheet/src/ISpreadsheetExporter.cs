namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Exports items to one spreadsheet file, with their media, in a package.
/// </summary>
public interface ISpreadsheetExporter
{
    ExportResult Export(IEnumerable<Item> items, ExportSettings settings, CancellationToken cancellationToken);
}
