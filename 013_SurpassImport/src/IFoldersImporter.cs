/*
 * Creates one folder, giving its id or null, or folders for a set of paths, giving a string-to-id
 * map.
 */
namespace Surpass.Import;

public interface IFoldersImporter
{
    Task<long?> CreateFolder(string name, string subjectReference, long? parentFolderId = default, CancellationToken ct = default);

    Task<Dictionary<string, long>> CreateFoldersStructureAsync(ISet<string> paths, long? mainFolderId, string subjectReference, CancellationToken ct);
}
