using System;
using System.Collections.Generic;
using System.IO;

namespace Surpass.Import.Spreadsheet;
/// <summary>
/// State of one upload: extract directory, spreadsheet path, parsed items, media and settings.
/// </summary>
public sealed class ImportSession
{
    /// <summary>
    /// Fresh Guid per instance, used as the session key.
    /// </summary>
    public Guid Id { get; } = Guid.NewGuid();

    public string TempExtractDir { get; init; } = string.Empty;
    public string XlsxPath { get; init; } = string.Empty;
    public string OriginalFileName { get; set; } = string.Empty;
    public IList<Item> Items { get; set; } = new List<Item>();
    public IList<MediaMetadata> Media { get; set; } = new List<MediaMetadata>();
    public PackageValidationResult ValidationResult { get; set; } = new PackageValidationResult();
    public SpreadsheetImportSettings Settings { get; set; } = new SpreadsheetImportSettings();
    

    /// <summary>
    /// The caller owns and must dispose the returned stream.
    /// </summary>
    public Stream GetXlsxStream()
    {
        if (!File.Exists(XlsxPath))
        {
            throw new FileNotFoundException($"XLSX file not found in session.", XlsxPath);
        }

        return File.OpenRead(XlsxPath);
    }

    public string? GetAbsoluteMediaPath(string relativePath)
    {
        //Normalize relative path
        var normalizedPath = FileUtility.NormalizePath(relativePath);

        //In this case we are removing any root slash, so that we don't treat it as absolute path
        normalizedPath = normalizedPath.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        //Keeping this just as a safety measure.
        if (Path.IsPathRooted(normalizedPath))
        {
            return null;
        }

        // GetFullPath resolves ".." parts, so the prefix check below sees the real target.
        var fullPath = Path.GetFullPath(Path.Combine(TempExtractDir, normalizedPath));

        //Double check that the combined path still stays inside extract root
        if (!fullPath.StartsWith(this.TempExtractDir, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        //Return the complete path, if the path  has a reference to a file and it exists.
        return File.Exists(fullPath) ? fullPath : null;
    }
}
