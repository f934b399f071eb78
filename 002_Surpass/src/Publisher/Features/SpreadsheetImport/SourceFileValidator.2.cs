/*
 * Checks an import file before use. A blank or missing path fails at once; otherwise the extension
 * and size checks are collected so both failures are reported together in one validation
 * AppException.
 */
namespace Surpass.Publisher.Features.SpreadsheetImport;

public static class SourceFileValidator
{
  private const long MaxFileSizeBytes = 500 * 1024 * 1024;

  private static readonly string[] allowedExtensions = [".xlsx", ".zip"];

  public static void Validate(string filePath)
  {
    if(string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
    {
      throw new AppException(AppErrorCode.Validation, "Selected file does not exist or path is invalid");
    }

    var fileInfo = new FileInfo(filePath);

    var validationErrors = new List<string>();

    // The extension is lowercased first, so "Book.XLSX" passes.
    if(!allowedExtensions.Contains(fileInfo.Extension.ToLower()))
    {
      validationErrors.Add("File must be in XLSX or ZIP format");
    }

    if(fileInfo.Length > MaxFileSizeBytes)
    {
      validationErrors.Add("File size cannot exceed 500MB");
    }

    if(validationErrors.Any())
    {
      throw new AppException(AppErrorCode.Validation, string.Join(". ", validationErrors));
    }
  }
}
