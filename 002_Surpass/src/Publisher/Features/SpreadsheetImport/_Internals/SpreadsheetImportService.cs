/*
 * Application-side entry point for spreadsheet item import, wrapping the injected importer.
 * DownloadTemplate writes the embedded template to a chosen path. ValidatePackageAsync maps the
 * user's settings, opens the file and starts an import session, keeping the session id in this
 * instance. ImportPackageAsync then imports that session, so validation must run first on the same
 * instance. File access and permission failures are turned into AppException messages for the
 * user.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Import;
using Surpass.Import.Spreadsheet;
using Surpass.Logging;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.SpreadsheetImport._Internals;

[ViewService]
public class SpreadsheetImportService : ISpreadsheetImportService
{
    private readonly ISpreadsheetImporter _importer;

    private Guid ImportSessionId { get; set; }

    public SpreadsheetImportService(ISpreadsheetImporter importer)
    {
        _importer = importer;
    }

    [Description("Downloading Items Import XLSX template")]
    public async Task DownloadTemplate(string path, CancellationToken ct)
    {
        // The file at path is created or overwritten, and both streams are disposed when the
        // method ends, even if copying is cancelled.
        using var resourceStream = SpreadsheetImportResources.SpreadsheetTemplate.GetContent();
        using var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);

        await resourceStream.CopyToAsync(fileStream, ct).ConfigureAwait(false);
    }

    [Description("Items Spreadsheet Import package validation")]
    public async Task<PackageValidationResult> ValidatePackageAsync(string path, ImportSettings settings, CancellationToken ct)
    {
        var importSettings = MapSettings(settings);

        try
        {
            using var fileStream = File.OpenRead(path);

            var session = await _importer.InitializeImportSessionAsync(
                fileStream,
                Path.GetFileName(path),
                importSettings,
                ct).ConfigureAwait(false);

            // Kept so the later ImportPackageAsync call imports this same session; a second
            // validation replaces it.
            ImportSessionId = session.SessionId;

            return session;
        }
        catch(FileNotFoundException ex)
        {
            // Such as a ZIP archive that holds no XLSX file: its message is the user's message.
            throw new AppException(AppErrorCode.CommonError, ex.Message, ex);
        }
        catch(IOException)
        {
            // Any other IOException, such as a file locked by another program, becomes a user message.
            // Other exceptions propagate unchanged.
            throw new AppException(AppErrorCode.CommonError, "There is an issue importing the file. It may be that the file is already open or in use by another application");
        }
    }

    [Description("Items Spreadsheet Import")]
    public async Task<Import.ImportResult> ImportPackageAsync([SkipLogging] IProgress<ImportProgress> progress, CancellationToken ct)
    {
        try
        {
            // Uses the session id saved by the last ValidatePackageAsync; progress is passed
            // through to the importer unchanged.
            var result = await _importer.ImportPackageAsync(ImportSessionId, progress, ct).ConfigureAwait(false);

            return result;
        }
        catch (AuthorizationForbiddenException)
        {
            // Only a permission refusal is translated; any other failure from the importer
            // propagates as is.
            throw new AppException(AppErrorCode.Unauthorized, "You do not have the relevant permissions to import items into this subject");
        }
    }

    /// <summary>
    /// Copies the UI settings into the importer's own settings type, building a new Subject with
    /// the same id, name and reference.
    /// </summary>
    private static SpreadsheetImportSettings MapSettings(ImportSettings settings)
    {
        return new SpreadsheetImportSettings
        {
            AddImportedItemsToList = settings.AddImportedItemsToList,
            Subject = new Subject
            {
                Id = settings.Subject.Id,
                Name = settings.Subject.Name,
                Reference = settings.Subject.Reference
            }
        };
    }
}
