/*
 * Maps an item set resource to an ItemSet, looking up its media items and source materials in
 * mediaMetadata by Id. The version string comes from the caller, not from the resource.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

public class MapItemSet
{
    public static ItemSet FromResource(
        ItemSetOapiResource resource,
        string version,
        Dictionary<long, MediaMetadata> mediaMetadata,
        IEnumerable<EnemyItem>? enemies = null,
        bool keepTextStyles = true)
    {
        // MapItem drops item source materials that equal entries in this SourceMaterials array,
        // and both sides are built by MapMedia.FromResource. Stem components use the overload
        // without mediaMetadata. Tag groups are mapped with the flag true, not false as for items,
        // and null results are dropped. A missing media Id throws KeyNotFoundException.
        return new ItemSet
        {
            Id = resource.Id,
            Name = resource.Name,
            PublishId = resource.Reference,
            Subject = MapSubject.FromResource(resource.Subject),
            StemComponents = resource.StemComponents.Select(
                    MapStemComponent.FromResource)
                .ToArray(),
            MediaItems = resource.MediaItems
                .Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            SourceMaterials = resource.SourceMaterials
                .Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            TagGroups = resource.TagGroups
                .Select(x => MapTagGroup.FromResource(x, true))
                .Where(x => x != null)
                .ToArray()!,

            EnemyItems = enemies ?? Enumerable.Empty<EnemyItem>(),
            ItemVersion = version,
            KeepTextStyles = keepTextStyles
        };
    }
}
