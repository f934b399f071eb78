/*
 * Maps an item set resource to an ItemSet, taking the publish ID from Reference and the version
 * from the caller. Every media and source-material id must be a key in mediaMetadata, or the
 * lookup throws.
 */
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.AdobeInDesign;

public class MapItemSet
{
    public static ItemSet FromResource(ItemSetOapiResource resource, string version, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return new ItemSet
        {
            Id = resource.Id,
            Name = resource.Name,
            PublishId = resource.Reference,
            StemComponents = resource.StemComponents.Select(MapStemComponent.FromResource).ToArray(),
            MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            SourceMaterials = resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            ItemVersion = version,
        };
    }
}
