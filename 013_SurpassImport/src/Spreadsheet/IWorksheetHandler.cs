using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Reads the items of the worksheets it accepts by name, adding its findings to the validation.
/// </summary>
public interface IWorksheetHandler
{
    bool CanHandle(string sheetName);

    IEnumerable<Item> Process(IXLWorksheet worksheet, PackageValidationResult validation);
}
