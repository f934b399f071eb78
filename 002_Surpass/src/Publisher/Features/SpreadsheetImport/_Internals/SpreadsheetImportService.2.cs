/*
 * Wraps the spreadsheet importer for the view layer. DownloadTemplate writes the embedded template
 * to disk. ValidatePackageAsync opens the file, starts an import session and keeps its id, and
 * ImportPackageAsync then imports under that stored id. ValidatePackageAsync must therefore run
 * first. The service holds one session id at a time, and each validation replaces it. Importer IO
 * and authorization failures are turned into AppExceptions with user-facing messages.
 */
using System.ComponentModel;
using Surpass.Import;
using Surpass.Import.Spreadsheet;
using Surpass.Logging;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.SpreadsheetImport._Internals;

[ViewService]
public class SpreadsheetImportService : ISpreadsheetImportService
{
  private readonly ISpreadsheetImporter _importer;

  public SpreadsheetImportService(ISpreadsheetImporter importer)
  {
    _importer = importer;
  }

  /// <summary>
  /// Stays Guid.Empty until a validation succeeds; ImportPackageAsync passes whatever value it
  /// holds.
  /// </summary>
  private Guid ImportSessionId { get; set; }

  [Description("Downloading Items Import XLSX template")]
  public async Task DownloadTemplate(string path, CancellationToken ct)
  {
    using(var resourceStream = SpreadsheetImportResources.SpreadsheetTemplate.GetContent())
    {
      // FileMode.Create overwrites any existing file at path.
      using(var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
      {
        await resourceStream.CopyToAsync(fileStream, ct).ConfigureAwait(false);
      }
    }
  }

  [Description("Items Spreadsheet Import package validation")]
  public async Task<PackageValidationResult> ValidatePackageAsync(string path, ImportSettings settings, CancellationToken ct)
  {
    var importSettings = MapSettings(settings);

    try
    {
      using(var fileStream = File.OpenRead(path)) 
      {
        var result = await _importer.InitializeImportSessionAsync(fileStream, Path.GetFileName(path), importSettings, ct).ConfigureAwait(false);

        ImportSessionId = result.SessionId;

        return result;
      }
    }
    catch(IOException)
    {
      // The importer reads the stream inside the try, so a locked file or a read failure during
      // session start both end up here.
      throw new AppException(AppErrorCode.CommonError, "There is an issue importing the file. It may be that the file is already open or in use by another application");
    }
  }

  [Description("Items Spreadsheet Import")] 
  public async Task<ImportResult> ImportPackageAsync([SkipLogging] IProgress<ImportProgress> progress, CancellationToken ct)
  {
    try
    {
      return await _importer.ImportPackageAsync(ImportSessionId, progress, ct).ConfigureAwait(false);
    }
    catch (AuthorizationForbiddenException)
    {
      throw new AppException(AppErrorCode.Unauthorized, "You do not have the relevant permissions to import items into this subject");
    }
  }

  private static SpreadsheetImportSettings MapSettings(ImportSettings settings)
  {
    return new SpreadsheetImportSettings()
    {
      AddImportedItemsToList = settings.AddImportedItemsToList,
      Subject = new()
      {
        Id = settings.Subject.Id,
        Name = settings.Subject.Name,
        Reference = settings.Subject.Reference,
      }
    };
  }
}
