/*
 * A set of entries to be packaged, kept as given without copying.
 */
namespace Surpass.Export.Packaging;

public record FilePackage
{
    public IEnumerable<FileEntry> Files { get; }

    /// <summary>
    /// The sequence is not materialized, so a lazy query is re-run on every enumeration.
    /// </summary>
    public FilePackage(IEnumerable<FileEntry> files)
    {
        Files = files;
    }

    public FilePackage(params FileEntry[] files)
    {
        Files = files;
    }
}
