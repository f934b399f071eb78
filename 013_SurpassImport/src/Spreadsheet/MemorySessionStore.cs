/*
 * Keeps import sessions in a thread-safe in-memory map keyed by session Id, and deletes a
 * session's temp folder when it is removed or when the store is disposed.
 */
using System.Collections.Concurrent;

namespace Surpass.Import.Spreadsheet;

public class MemorySessionStore : IImportSessionStore, IAsyncDisposable
{
    private readonly ConcurrentDictionary<Guid, ImportSession> _cache = new();

    public Task SaveAsync(ImportSession session, CancellationToken ct) {
        // Saving under an existing Id replaces the stored session.
        _cache[session.Id] = session;
        return Task.CompletedTask;
    }
    public Task<ImportSession> GetAsync(Guid id, CancellationToken ct) =>
        Task.FromResult(_cache.TryGetValue(id, out var s) ? s : null)!;

    public Task RemoveAsync(Guid id, CancellationToken ct) {
        if (_cache.TryRemove(id, out var s))
            DeleteAllTemp(s);
        return Task.CompletedTask;
    }

    public async ValueTask DisposeAsync() {
        // Disposal deletes the folders of every session still held.
        foreach (var s in _cache.Values) DeleteAllTemp(s);
        _cache.Clear();

        await Task.CompletedTask.ConfigureAwait(false);
    }

    private static void DeleteAllTemp(ImportSession session) {
        TryDeleteDir(session.TempExtractDir);
    }

    private static void TryDeleteDir(string path) {
        if (Directory.Exists(path))
            Directory.Delete(path, recursive: true);
    }
}
