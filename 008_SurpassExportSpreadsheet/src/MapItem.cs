/*
 * Builds the item fields shared by the types created in MapBasicPage and MapQuestion from an API
 * item resource. It resolves each media reference through the caller's metadata dictionary, and
 * those mappers then add their type-specific details to the result.
 */
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapItem
{
    public static T FromResource<T>(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject,
        ItemSet? itemSet = null, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false, bool keepTextStyles = true)
        where T : Item, new()
    {
        // Id throws if the resource has no ID. ItemVersion is the major version, a dot, then
        // ItemVersion, so 3 and 2 give "3.2". Every media ID must be a key in mediaMetadata or the
        // lookup throws. When an item set is given, source materials equal to the set's own are
        // removed. Tag groups that map to null are dropped, and that sequence is not materialised
        // here.
        var result = new T
        {
            Id = resource.Id!.Value,
            PublishId = resource.PublishId,
            ItemVersion = $"{resource.ItemMajorVersion}.{resource.ItemVersion}",
            Name = resource.Name,
            Citations = resource.Citations,
            Subject = subject,
            SourceMaterials = itemSet is null
                ? resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray()
                : resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).Except(itemSet.SourceMaterials).ToArray(),
            StemComponents = resource.StemComponents.Select(x => MapStemComponent.FromResource(x, mediaMetadata)).ToArray(),
            MediaItems = resource.MediaItems?.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray() ?? [],
            Tools = resource.Tools?.Select(MapItemTool.FromResource).ToArray() ?? [],
            TagGroups = tagsResource?.Select(x => MapTagGroup.FromResource(x, false)).Where(x => x is not null)!.Select(x => x!) ?? [],
            EnemyItems = enemies ?? [],
            ItemSet = itemSet,
            IsPacsim = isPacsim,
            KeepTextStyles = keepTextStyles
        };

        return result;
    }
}
