namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Keeps validated import sessions until they are imported.
/// </summary>
public interface IImportSessionStore
{
    Task SaveAsync(ImportSession session, CancellationToken ct);

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    Task<ImportSession> GetAsync(Guid id, CancellationToken ct);

    Task RemoveAsync(Guid id, CancellationToken ct);
}
