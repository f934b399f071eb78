using System.Globalization;

namespace Surpass.Export;

/// <summary>
///     Contains exposed methods for working with files and resources.
/// </summary>
public static class FileUtility
{
    /// <summary>
    /// Characters not allowed in Windows file names, including both path separators.
    /// </summary>
    private const string _fileNameUnsupportedChars = "\\/:*?\"<>|";
    /// <summary>
    ///     Normalizes an extension by using lowercase and removing a leading dot.
    /// </summary>
    /// <param name="extension">The extension to be normalized.</param>
    /// <returns>A normalized extension in lowercase format without leading dot.</returns>
    public static string NormalizeExtension(string extension)
    {
        // Only one leading dot is removed: ".JPG" becomes "jpg", "..x" becomes ".x", and an empty
        // string stays empty.
        extension = extension.ToLower(CultureInfo.InvariantCulture);
        if (extension.Length > 0 && extension[0] == '.')
        {
            extension = extension[1..];
        }

        return extension;
    }

    /// <summary>
    ///     Adds suffix to file name in path.
    /// </summary>
    /// <param name="path">Path to file name.</param>
    /// <param name="suffix">Suffix to add to file name.</param>
    /// <returns>Path with suffix in file name.</returns>
    public static string AddSuffixToFileName(string path, string suffix)
    {
        var folder = Path.GetDirectoryName(path);
        // GetDirectoryName returns null for a root path, and an empty folder makes Combine return
        // just the new name. Example: "img/a.png" with "_1" gives "img/a_1.png" with the platform
        // separator.
        if (folder is null)
        {
            folder = "";
        }
        var name = Path.GetFileNameWithoutExtension(path);
        var ext = Path.GetExtension(path);
        return Path.Combine(folder, $"{name}{suffix}{ext}");
    }

    /// <summary>
    ///     Replaces characters unsupported in filenames.
    /// </summary>
    /// <param name="source">The original string to replace unsupported characters in.</param>
    /// <param name="newChar">
    ///     Character that replaces unsupported characters.
    ///     Null removes unsupported characters.
    /// </param>
    /// <returns>Original string with unsupported characters replaced.</returns>
    public static string ReplaceUnsupportedChars(string source, char? newChar = null) =>
        string.Concat(source.Select(x => _fileNameUnsupportedChars.Contains(x) ? newChar : x));

    /// <summary>
    ///     Extracts the content of a stream to a temporary file and returns the path to it.
    /// </summary>
    /// <param name="data">The stream to extract.</param>
    /// <returns>A path to the file containing the stream.</returns>
    public static async Task<string> SaveStreamToTempFileAsync(Stream data)
    {
        // GetTempFileName already creates an empty file, and Create truncates it. The caller owns
        // the file and should delete it, for example with RemoveFile.
        var tempPath = Path.GetTempFileName();
        using var fileStream = File.Open(tempPath, FileMode.Create);
        // Copies from the start whatever the current position is, so data must be seekable.
        data.Position = 0;
        await data.CopyToAsync(fileStream).ConfigureAwait(false);

        return tempPath;
    }

    /// <summary>
    ///     Removes a file if it exists at the provided path.
    /// </summary>
    /// <param name="path">The file to remove.</param>
    public static void RemoveFile(string path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>
    ///     Gets a path to a random temp file that uses the mp4 extension.
    /// </summary>
    public static string GetTempPathForMp4()
    {
        // Unlike GetTempFileName, this only builds a path and creates no file.
        var tempFolder = Path.GetTempPath();
        var fileName = Path.GetRandomFileName();
        return Path.Combine(tempFolder, $"{fileName}.mp4");
    }
}
