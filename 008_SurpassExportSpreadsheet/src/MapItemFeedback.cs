/*
 * Builds export feedback from an item feedback resource by keeping its text and pairing each
 * source material and media item with metadata looked up by media id.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemFeedback
{
    /// <summary>
    /// Every media Id must be non-null and present as a key in mediaMetadata, or the cast or the
    /// indexer throws; both arrays keep resource order.
    /// </summary>
    public static ItemFeedback FromResource(
        ItemFeedbackResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata
    ) =>
        new()
        {
            Text = resource.Text,
            SourceMaterials = resource
                .SourceMaterials.Select(x =>
                    MapMedia.FromResource(x, mediaMetadata[(long)x.Id!])
                )
                .ToArray(),
            MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[(long)x.Id!])).ToArray()
        };
}
