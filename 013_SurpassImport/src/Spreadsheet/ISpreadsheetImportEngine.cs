namespace Surpass.Import.Spreadsheet;

public interface ISpreadsheetImportEngine
{
    Task<ImportResult> ImportAsync(ImportSession session, IProgress<ImportProgress>? progress, CancellationToken ct);
}
