/*
 * Stores streams as files in a temporary subdirectory that is created when the cache is
 * constructed. Each key becomes a file name in that directory. Adding a file under an existing key
 * overwrites it. Files are read back as read-only streams, and disposing such a stream can
 * optionally delete its file. Disposing the cache removes the whole directory with everything
 * still in it.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.Packaging;

internal class FileCache : IFileCache, IDisposable
{
    private readonly string _tempDirPath = Directory.CreateTempSubdirectory().FullName;

    public async Task AddFileAsync(string key, Stream data, CancellationToken ct)
    {
        var tmpFilePath = GetTempFilePathByKey(key);
        using var tmpStream = new FileStream(tmpFilePath, FileMode.Create, FileAccess.Write);
        await data.CopyToAsync(tmpStream, ct)
            .ConfigureAwait(false);
    }

    public bool TryGetFile(string key, bool deleteFileOnStreamDispose, [MaybeNullWhen(false)] out Stream data)
    {
        var tmpFilePath = GetTempFilePathByKey(key);
        // A missing key returns false with a null stream instead of throwing.
        if (!File.Exists(tmpFilePath))
        {
            data = null;
            return false;
        }

        data = new FileStream(tmpFilePath, FileMode.Open, FileAccess.Read);
        if (deleteFileOnStreamDispose)
        {
            data = new DeleteFileOnDisposeStreamAdapter((FileStream)data);
        }

        return true;
    }

    public void DeleteFile(string key)
    {
        File.Delete(GetTempFilePathByKey(key));
    }

    public void Dispose()
    {
        Directory.Delete(_tempDirPath, recursive: true);
    }

    private string GetTempFilePathByKey(string key) => Path.Combine(_tempDirPath, key);
}
