/*
 * Builds an ItemFeedback from an SDK feedback resource, turning each source material and media
 * item into Media with metadata looked up by its id.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia;

internal class MapItemFeedback
{
    /// <summary>
    /// mediaMetadata must hold every referenced media id, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    public static ItemFeedback FromResource(ItemFeedbackResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return new ItemFeedback
        {
            Text = resource.Text,
            SourceMaterials = resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray()
        };
    }
}
