/*
 * Checks whether the folder and media an item refers to were resolved to ids before the item is
 * created, and reports each unresolved one as a warning. The folder check runs before the media
 * checks, so the warnings come out in that order.
 */
namespace Surpass.Import;

public class ItemCreationDependenciesValidator : IItemCreationDependenciesValidator
{
    public IEnumerable<ErrorMessage> Validate(Item item, CreationDependencies dependencies)
    {
        // The spreads run both lazy iterators right away, so the returned array is fixed and
        // enumerating it again repeats no lookups.
        return [.. ValidateFolder(item, dependencies), .. ValidateMedia(item, dependencies)];
    }

    private static IEnumerable<ErrorMessage> ValidateMedia(Item item, CreationDependencies dependencies)
    {
        // Keys combine path and role, so a path resolved for Step3 does not count as resolved for
        // SourceMaterial.
        if (HasMissingMedia(item.MediaItems, MediaRole.Step3, dependencies.MediaIdByKey))
        {
            yield return new(ErrorLevel.Warning, "One or more media items could not be added to the item");
        }

        if (HasMissingMedia(item.SourceMaterials, MediaRole.SourceMaterial, dependencies.MediaIdByKey))
        {
            yield return new(ErrorLevel.Warning, "One or more source material media items could not be added to the item");
        }
    }

    private static IEnumerable<ErrorMessage> ValidateFolder(Item item, CreationDependencies dependencies)
    {
        // A null folder means none was requested, so it gives no warning.
        if (item.Folder != null && !dependencies.FolderIdByRelativePath.TryGetValue(item.Folder.RelativePath, out _))
        {
            yield return new(ErrorLevel.Warning, "Issue with specified folder so item was added to general import folder");
        }
    }

    /// <summary>
    /// Any stops at the first (path, role) key not in the map. An empty media list returns false,
    /// so no warning is raised.
    /// </summary>
    private static bool HasMissingMedia(IEnumerable<RawMediaReference> media, MediaRole role, Dictionary<MediaKey, long> map)
    {
        return media
            .Select(m => new MediaKey(m.RelativePath, role))
            .Any(key => !map.ContainsKey(key));
    }
}
