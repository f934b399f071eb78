/*
 * Copies a background image resource's height and width and maps its media item through MapMedia,
 * attaching the metadata the caller supplies.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.ItemPorting;

internal class MapBackgroundImage
{
    public static BackgroundImage FromResource(BackgroundImageResource resource, MediaMetadata metadata)
    {
        return new BackgroundImage
        {
            Height = resource.Height,
            Width = resource.Width,
            MediaItem = MapMedia.FromResource(resource.MediaItem, metadata)
        };
    }
}
