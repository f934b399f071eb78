/*
 * Opens a workbook and sends each worksheet to the first handler that claims its name, gathering
 * the items from all sheets together with a single validation result that the handlers add to.
 */
using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

public class SpreadsheetDeserializer : ISpreadsheetDeserializer
{
    private readonly List<IWorksheetHandler> _handlers;

    public SpreadsheetDeserializer(IEnumerable<IWorksheetHandler> handlers)
    {
        // No auto-registration, as we must maintain z-order (from new sheets towards old sheets)
        List<IWorksheetHandler> handlerCollection = new();
        handlerCollection.AddRange(handlers);
        // Handlers are kept in the order given, and that order decides which one wins when several
        // claim the same sheet.
        _handlers = handlerCollection;
    }

    public (IEnumerable<Item> Items, PackageValidationResult Validation) DeserializeSpreadsheet(Stream file)
    {
        var spreadsheetValidation = new PackageValidationResult();

        var collectedItems = new List<Item>();

        using var workbook = new XLWorkbook(file);

        foreach (var sheet in workbook.Worksheets)
        {
            var matchingHandler = _handlers.FirstOrDefault(h => h.CanHandle(sheet.Name));

            if (matchingHandler == null)
            {
                // A sheet that no handler claims is reported as a warning and skipped, without
                // stopping the other sheets.
                var validationMessage = new ErrorMessage(ErrorLevel.Warning, $"Unsupported sheet: {sheet.Name}");

                spreadsheetValidation.ColumnHeaders.Add(validationMessage);
                continue;
            }

            var deserializedEntities = matchingHandler.Process(sheet, spreadsheetValidation);
            collectedItems.AddRange(deserializedEntities);
        }

        return (collectedItems, spreadsheetValidation);
    }
}
