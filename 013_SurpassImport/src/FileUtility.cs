/*
 * Normalises file extensions and relative paths into one form so they can be compared and looked
 * up.
 */
using System.Linq;

namespace Surpass.Import;
internal static class FileUtility
{
    public static string NormalizeExtension(string extension) =>
        extension.Trim().TrimStart('.').ToLowerInvariant();
    

    public static string NormalizePath(string path)
    {
        path = path.Trim();

        if(string.IsNullOrWhiteSpace(path))
        {
            return string.Empty;
        }

        // For example, " /media//a.png " is trimmed, its slashes become backslashes and the
        // doubled separator is collapsed, giving "\media\a.png".
        path = path.Replace('/', '\\');

        while (path.Contains("\\\\"))
        {
            path = path.Replace("\\\\", "\\");
        }

        return path;
    }
}
