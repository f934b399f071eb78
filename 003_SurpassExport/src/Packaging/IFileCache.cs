/*
 * Stores streams under string keys; a reader can ask for the cached file to be deleted when its
 * returned stream is disposed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.Packaging;

public interface IFileCache {
    Task AddFileAsync(string key, Stream data, CancellationToken ct);
    bool TryGetFile(string key, bool deleteFileOnStreamDispose, [MaybeNullWhen(false)] out Stream data);
    void DeleteFile(string key);
}
