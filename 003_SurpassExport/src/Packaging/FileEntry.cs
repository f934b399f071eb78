/*
 * The base of all package entries. Its relative path is normalized once, when the entry is
 * constructed.
 */
using System.Runtime.CompilerServices;

namespace Surpass.Export.Packaging;

public abstract record class FileEntry
{
    public string RelativePath { get; }

    public FileEntry(string relativePath)
    {
        RelativePath = Normailize(relativePath);
    }

    /// <summary>
    /// Example: "a/b.txt" becomes Combine("a", "b.txt"). "b.txt" has an empty directory part, so it
    /// stays "b.txt".
    /// </summary>
    private static string Normailize(string path) => Path.Combine(Path.GetDirectoryName(path) ?? "", Path.GetFileName(path));
}
