using Microsoft.Extensions.DependencyInjection;
namespace Surpass.Import;
/// <summary>
/// Represents an import functionality to save data within the Surpass folder library.
/// </summary>
/// <param name="dataContext">API client to use to import data into Surpass.</param>
public class FoldersImporter(IFolderDataContext dataContext) : IFoldersImporter
{
    private IFolderDataContext _dataContext = dataContext;

    /// <summary>
    /// Creates a new folder in Surpass.
    /// </summary>
    /// <param name="name">Name of the folder to create.</param>
    /// <param name="subjectReference">Subject reference for the folder.</param>
    /// <param name="parentFolderId">Parent folder ID to add the folder to.</param>
    /// <param name="ct">Cancellation token.</param>
    /// <returns>The identifier for the folder within Surpass.</returns>
    public async Task<long?> CreateFolder(string name, string subjectReference, long? parentFolderId = default, CancellationToken ct = default)
    {
        PostResponseDto folder = await this._dataContext.CreateFolderAsync(name, subjectReference, parentFolderId, ct).ConfigureAwait(false);
        return folder.Id;
    }

    /// <summary>
    /// Returns a map from each backslash-joined relative path to its folder ID, for example "A\B"
    /// to the ID of B under A. An empty set returns an empty map.
    /// </summary>
    public async Task<Dictionary<string, long>> CreateFoldersStructureAsync(ISet<string> paths, long? mainFolderId, string subjectReference, CancellationToken ct)
    {
        var created = new Dictionary<string, long>(StringComparer.Ordinal);
        var failed = new HashSet<string>(StringComparer.Ordinal);

        foreach (var sessionRelativePath in paths)
        {
            long? currentParent = mainFolderId;
            var prefix = string.Empty;

            // Empty segments are dropped, so "\A\\B\" yields the same components as "A\B".
            var components = sessionRelativePath.Split('\\', StringSplitOptions.RemoveEmptyEntries);
            foreach (var name in components)
            {
                // Cancellation is checked before each folder. Folders already created stay in
                // Surpass.
                ct.ThrowIfCancellationRequested();
                prefix = prefix.Length == 0 ? name : prefix + "\\" + name;
                
                // A prefix that failed earlier in any path stops this path too, so no descendant
                // is attempted under a missing parent.
                if (failed.Contains(prefix))
                    break; // keep other independent branches going

                // Folders shared by several paths are created once and reused as the parent.
                if (created.TryGetValue(prefix, out var existing))
                {
                    currentParent = existing;
                    continue;
                }

                // A null ID counts as a failure for this prefix rather than throwing.
                long? id = await CreateFolder(name, subjectReference, currentParent, ct).ConfigureAwait(false);
                if (id is null)
                {
                    failed.Add(prefix);
                    break; // this branch fails; skip descendants under this prefix
                }

                created[prefix] = id.Value;
                currentParent = id.Value;
            }
        }

        return created;
    }
}
