/*
 * The base for typed content providers. The non-generic interface method checks the entry's
 * runtime type, so callers holding only a FileEntry reach the typed overload.
 */
namespace Surpass.Export.Packaging;

public abstract class FileContentProvider<TFileEntry> : IFileContentProvider<TFileEntry>
    where TFileEntry : FileEntry
{
    public abstract Task<Stream> GetContentAsync(TFileEntry file, CancellationToken cancellationToken = default);

    Task<Stream> IFileContentProvider.GetContentAsync(FileEntry file, CancellationToken cancellationToken)
    {
        if (file is not TFileEntry fileOfType)
        {
            // An entry of any other type gives an ArgumentException naming both types.
            throw new ArgumentException($"Invalid file entry type: {file.GetType()}. Expected: {typeof(TFileEntry)}");
        }

        return GetContentAsync(fileOfType, cancellationToken);
    }
}
