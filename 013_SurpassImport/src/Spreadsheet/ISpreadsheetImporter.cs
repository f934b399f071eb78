namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Validates a package into a saved session, then imports that session.
/// </summary>
public interface ISpreadsheetImporter
{
    Task<PackageValidationResult> InitializeImportSessionAsync(Stream package, string fileName, SpreadsheetImportSettings settings, CancellationToken ct);

    Task<ImportResult> ImportPackageAsync(Guid sessionId, IProgress<ImportProgress>? progress = null, CancellationToken ct = default);
}
