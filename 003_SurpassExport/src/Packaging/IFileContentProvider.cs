/*
 * Supplies a file entry's content as a stream or null; the generic form ties a provider to one
 * entry type.
 */
namespace Surpass.Export.Packaging;

public interface IFileContentProvider {
    Task<Stream?> GetContentAsync(FileEntry file, CancellationToken cancellationToken = default);
}

public interface IFileContentProvider<TFileEntry> : IFileContentProvider where TFileEntry : FileEntry {
    Task<Stream?> GetContentAsync(TFileEntry file, CancellationToken cancellationToken = default);
}
