/*
 * User's spreadsheet import choices: the target subject and whether imported items join a list.
 */
namespace Surpass.Publisher.Features.SpreadsheetImport;

public record ImportSettings
{
    public bool AddImportedItemsToList { get; init; }
    public Subject Subject { get; init; } = new();
}
