namespace Surpass.Import.Spreadsheet;

public interface ISpreadsheetDeserializer
{
    (IEnumerable<Item> Items, PackageValidationResult Validation) DeserializeSpreadsheet(Stream file);
}
