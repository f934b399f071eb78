/*
 * Builds the fields shared by every item type from an ItemResource, for any Item subtype that has
 * a parameterless constructor. Callers then add type-specific fields to the result with
 * with-expressions. Media references are looked up in mediaMetadata by media Id.
 */
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

public class MapItem
{
    /// <summary>
    /// When itemSet is given, source materials equal to one already on the set are dropped, and
    /// Except also removes duplicates among the rest. Null MediaItems, Tools or tagsResource become
    /// empty arrays. Tag groups that MapTagGroup returns as null are skipped. A media Id absent
    /// from mediaMetadata throws KeyNotFoundException.
    /// </summary>
    public static T FromResource<T>(
        ItemResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet? itemSet = null,
        IEnumerable<EnemyItem>? enemies = null,
        IEnumerable<TagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true)
        where T : Item, new()
    {
        // ItemVersion joins the major and minor numbers with a dot; for example, major 2 and
        // version 5 give "2.5".
        return new T
        {
            Id = resource.Id!.Value,
            PublishId = resource.PublishId,
            ItemVersion = $"{resource.ItemMajorVersion}.{resource.ItemVersion}",
            Name = resource.Name,
            Citations = resource.Citations,
            Subject = subject,
            StemComponents = resource.StemComponents
                .Select(x => MapStemComponent.FromResource(x, mediaMetadata))
                .ToArray(),

            SourceMaterials = (itemSet == null
                ? resource.SourceMaterials.Select(
                        x => MapMedia.FromResource(x,
                            mediaMetadata[(long)x.Id!])).ToArray()
                : resource.SourceMaterials.Select(x =>
                    MapMedia.FromResource(
                        x,
                        mediaMetadata[(long)x.Id!])).Except(itemSet.SourceMaterials))
                .ToArray(),

            MediaItems = resource.MediaItems
                ?.Select(x => MapMedia.FromResource(x, mediaMetadata[(long)x.Id!])).ToArray()
                ?? Array.Empty<Media>(),

            Tools = resource.Tools
                ?.Select(MapItemTool.FromResource).ToArray()
                ?? Array.Empty<ItemTool>(),

            TagGroups = tagsResource
                ?.Select(x => MapTagGroup.FromResource(x, false))
                .Where(x => x is not null)
                .Select(x => x!).ToArray()
                ?? Array.Empty<TagGroup>(),

            EnemyItems = enemies ?? Enumerable.Empty<EnemyItem>(),
            ItemSet = itemSet,
            IsPacsim = isPacsim,
            KeepTextStyles = keepTextStyles
        };
    }
}
