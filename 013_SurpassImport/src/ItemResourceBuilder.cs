/*
 * Turns an imported item into the API's item input resource in two stages. Fields common to every
 * item type are filled first, with media and folder ids looked up in the supplied creation
 * dependencies. Then the first injected strategy that accepts the item adds its type-specific
 * fields to the same resource.
 */
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Tools;

namespace Surpass.Import;

public class ItemResourceBuilder : IItemResourceBuilder
{
    private readonly IEnumerable<IItemModelStrategy> _mappingStrategies;

    public ItemResourceBuilder(IEnumerable<IItemModelStrategy> mappingStrategies)
    {
        _mappingStrategies = mappingStrategies;
    }

    public ItemInputResource Build(Item item, CreationDependencies dependencies)
    {
        var apiResource = new ItemInputResource
        {
            Name = item.Name,
            Subject = new ItemSubjectResource
            {
                Reference = item.Subject.Reference,
            },
            Tools = [.. item.Tools.Select(MapItemToolResource.From)],
            MediaItems = [.. item.MediaItems
                    .Select(media =>
                    {
                        // Item media are looked up under the Step3 role and source materials under
                        // SourceMaterial, so one path can map to different ids; media with no
                        // recorded id are dropped rather than failing the build.
                        var key = new MediaKey(media.RelativePath, MediaRole.Step3);
                        return dependencies.MediaIdByKey.TryGetValue(key, out var id)
                            ? new MediaItemDetailResource { Id = (int)id }
                            : null;
                    })
                    .Where(x => x != null)],
            SourceMaterials = [.. item.SourceMaterials
                    .Select(media =>
                    {
                        var key = new MediaKey(media.RelativePath, MediaRole.SourceMaterial);
                        return dependencies.MediaIdByKey.TryGetValue(key, out var id)
                            ? new MediaItemDetailResource { Id = (int)id }
                            : null;
                    })
                    .Where(x => x != null)],
            StemComponents = [.. item.StemComponents
                    .Where(x => x != null)
                    .Select(MapMultimediaComponentResource.From)],
            Folder = GetFolder(item, dependencies),
        };

        // Strategies are tried in injection order and the first match wins; the common fields
        // above are built first, so an unknown tool type raises NotImplementedException before an
        // unsupported item type is reported.
        var strategy = _mappingStrategies.FirstOrDefault(s => s.CanHandle(item))
            ?? throw new NotSupportedException($"No API mapping strategy for type {item.GetType()}");
        strategy.Map(item, apiResource);

        return apiResource;
    }

    private static ItemFolderResource? GetFolder(Item item, CreationDependencies dependencies)
    {
        // Uses the item's own folder id when its path is in the map, otherwise MainFolderId: a
        // path missing from the map with MainFolderId 7 gives Id 7, and with neither the Folder
        // stays null.
        long? folderId = item.Folder != null && dependencies.FolderIdByRelativePath.TryGetValue(item.Folder.RelativePath, out var itemFolderId)
                ? itemFolderId
                : dependencies.MainFolderId;
        return folderId.HasValue ? new ItemFolderResource { Id = (int)folderId.Value } : null;
    }
}
