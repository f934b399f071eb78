/*
 * Turns an uploaded stream into an ImportSession that points at a private temp folder and an .xlsx
 * file inside it. The stream is first probed as a workbook and then as any ZIP, and each probe
 * rewinds it. A workbook is copied as it is, while a ZIP is extracted entry by entry under a
 * containment check and then searched for a workbook. The stream must be seekable, because both
 * probes set Position.
 */
using System.IO.Compression;

namespace Surpass.Import.Spreadsheet;

public static class ImportSessionFactory
{
    public static async Task<ImportSession> CreateFromStreamAsync(Stream inputStream, CancellationToken ct = default)
    {
        // A random folder name keeps concurrent sessions from sharing a folder.
        var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(tempFolder);

        string xlsxFilePath;

        // This check runs before IsZipStream because an .xlsx is itself a ZIP; in the reverse
        // order every workbook would go down the extraction path.
        if (IsXlsxStream(inputStream))
        {
            xlsxFilePath = Path.Combine(tempFolder, "input.xlsx");
            await using var fileStream = File.Create(xlsxFilePath);
            await inputStream.CopyToAsync(fileStream, ct).ConfigureAwait(false);
        }
        else if (IsZipStream(inputStream))
        {
            await ExtractZipToFolderAsync(inputStream, tempFolder, ct).ConfigureAwait(false);
            // The first .xlsx returned from any depth is used, and any others are left in the
            // folder.
            xlsxFilePath = Directory.GetFiles(tempFolder, "*.xlsx", SearchOption.AllDirectories)
                .FirstOrDefault() ?? throw new FileNotFoundException("No .XLSX file found in the ZIP archive.");
        }
        else
        {
            throw new InvalidDataException("The provided stream is neither a valid .XLSX file nor a .ZIP archive.");
        }

        return new ImportSession()
        {
            TempExtractDir = tempFolder,
            XlsxPath = xlsxFilePath,
        };
    }

    private static bool IsXlsxStream(Stream stream)
    {
        // Check if the file has the expected XLSX structure by examining the ZIP contents
        stream.Position = 0;
        try
        {
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
            // A [Content_Types].xml entry marks the archive as an Office Open XML package rather
            // than a plain ZIP.
            return archive.Entries.Any((e) => string.Equals(e.FullName, "[Content_Types].xml", StringComparison.OrdinalIgnoreCase));
        }
        catch
        {
            return false;
        }
        finally
        {
            // Rewinding here lets the next probe or the copy read from the start, whatever the
            // result.
            stream.Position = 0;
        }
    }

    private static bool IsZipStream(Stream stream)
    {
        // Check if the file is a valid ZIP archive
        stream.Position = 0;
        try
        {
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: true);
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            stream.Position = 0;
        }
    }

    private static async Task ExtractZipToFolderAsync(Stream zipStream, string targetFolder, CancellationToken ct)
    {
        // Because leaveOpen is false, the input stream is disposed together with the archive.
        using var archive = new ZipArchive(zipStream, ZipArchiveMode.Read, leaveOpen: false);
        var rootPath = Path.GetFullPath(targetFolder);
        // The trailing separator stops a sibling folder such as 'tmpX2' from passing the prefix
        // check for the root 'tmpX'.
        if (!Path.EndsInDirectorySeparator(rootPath))
        {
            rootPath += Path.DirectorySeparatorChar;
        }
        foreach (var entry in archive.Entries)
        {
            var destPath = Path.GetFullPath(Path.Combine(rootPath, entry.FullName));
            // An entry such as '../a.txt' resolves outside the root, so the whole extraction stops
            // with an IOException.
            if (!destPath.StartsWith(rootPath, StringComparison.Ordinal))
            {
                throw new IOException($"The ZIP entry '{entry.FullName}' resolves to a path outside the extraction folder.");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(destPath));
            // Entries ending in '/' are directories, and the CreateDirectory call above already
            // handles them.
            if (!entry.FullName.EndsWith("/"))
            {
                await using var entryStream = entry.Open();
                await using var fileStream = File.Create(destPath);
                await entryStream.CopyToAsync(fileStream, ct).ConfigureAwait(false);
            }
        }
    }
}
