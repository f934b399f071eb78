using System.IO;
using System.Linq;

namespace Surpass.Publisher.Features.SpreadsheetImport;

public static class SourceFileValidator
{
    /// <summary>
    /// 500 * 1024 * 1024 = 524,288,000 bytes. The product fits in int before it is widened to long.
    /// </summary>
    private const long MaxFileSizeBytes = 500 * 1024 * 1024; // 500 MB
    private static readonly string[] allowedExtensions = [".xlsx", ".zip"];

    public static void Validate(string filePath)
    {
        // Validation 1 - File must exist and path must be valid
        if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
        {
            // A missing file fails at once, because FileInfo.Length below needs an existing file.
            throw new AppException(AppErrorCode.Validation, "Selected file does not exist or path is invalid");
        }

        var fileInfo = new FileInfo(filePath);

        // Extension and size errors are collected and joined with ". ", so both are reported
        // together. The extension check ignores case, so ".XLSX" passes.
        var errors = new System.Collections.Generic.List<string>();

        // Validation 2 - The file in the path should be an XLSX or a ZIP
        if (!allowedExtensions.Contains(fileInfo.Extension.ToLower()))
        {
            errors.Add("File must be in XLSX or ZIP format");
        }

        // Validation 3 - The file must not be larger than 500MB
        if (fileInfo.Length > MaxFileSizeBytes)
        {
            errors.Add("File size cannot exceed 500MB");
        }

        if (errors.Any())
        {
            throw new AppException(AppErrorCode.Validation, string.Join(". ", errors));
        }
    }
}
