/*
 * Spreadsheet item import that downloads a template, validates a package file against import
 * settings and imports a package with progress reporting.
 */
using Surpass.Import;
using Surpass.Import.Spreadsheet;

namespace Surpass.Publisher.Features.SpreadsheetImport;

public interface ISpreadsheetImportService
{
    Task DownloadTemplate(string path, CancellationToken ct);

    Task<PackageValidationResult> ValidatePackageAsync(
        string path,
        ImportSettings settings,
        CancellationToken ct);

    /// <summary>
    /// Takes no path or settings, so its arguments do not identify which package is imported.
    /// </summary>
    Task<ImportResult> ImportPackageAsync(
        IProgress<ImportProgress> progress,
        CancellationToken ct);
}
