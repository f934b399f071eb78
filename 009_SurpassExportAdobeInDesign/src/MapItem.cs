/*
 * Maps an item resource and its media metadata to an export item of type T.
 */
namespace Surpass.Export.AdobeInDesign;

public class MapItem
{
    public static T FromResource<T>(SurpassApiSdk.DataContracts.Item.ItemResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata, ItemSet? itemSet = null) where T : Item, new()
    {
        // Id must be non-null and every media id must be a key in mediaMetadata, or mapping
        // throws. ItemVersion joins major and minor, so 2 and 5 give "2.5". With an item set,
        // Except removes source materials the set already has and also drops duplicates. Null
        // supporting content or media become empty arrays.
        var item = new T
        {
            Id = resource.Id!.Value,
            PublishId = resource.PublishId,
            ItemVersion = $"{resource.ItemMajorVersion}.{resource.ItemVersion}",
            Name = resource.Name,
            Citations = resource.Citations,
            SourceMaterials = itemSet == null
                ? resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray()
                : resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id]))
                    .Except(itemSet.SourceMaterials).ToArray(),
            StemComponents = resource.StemComponents
                .Select(x => MapStemComponent.FromResource(x, mediaMetadata)).ToArray(),
            SupportingContent = resource.SupportingContentComponents
                ?.Select(x => MapStemComponent.FromResource(x, mediaMetadata))
                .ToArray() ?? [],
            MediaItems = resource.MediaItems?.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id]))
                .ToArray() ?? [],
            ItemSet = itemSet
        };

        return item;
    }
}
