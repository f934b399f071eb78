/*
 * Copies a background image resource's height and width, and maps its media item using the
 * metadata the caller has already looked up for it.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.Spreadsheet;

internal static class MapBackgroundImage
{
    public static BackgroundImage? FromResource(BackgroundImageResource resource, MediaMetadata metadata)
    {
        return new BackgroundImage
        {
            Height = resource.Height,
            Width = resource.Width,
            MediaItem = MapMedia.FromResource(resource.MediaItem, metadata)
        };
    }
}
