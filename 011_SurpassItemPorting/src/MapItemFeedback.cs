/*
 * Maps feedback text plus its source materials and media items, and looks up each media's metadata
 * in the dictionary by its id.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapItemFeedback
{
    /// <summary>
    /// Throws if any media has a null id or an id missing from the dictionary.
    /// </summary>
    public static ItemFeedback FromResource(ItemFeedbackResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return new ItemFeedback
        {
            Text = resource.Text,
            SourceMaterials = resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id!.Value])).ToArray(),
            MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id!.Value])).ToArray()
        };
    }
}
