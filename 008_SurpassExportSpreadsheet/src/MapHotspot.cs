/*
 * Adds hotspot details to a built question from the resource's single hotspot entry: the hotspot
 * type, the zone points in source order, and an optional background image.
 */
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Enums;

namespace Surpass.Export.Spreadsheet;

internal static class MapHotspot
{
    public static HotspotQuestion DetailsFromResource(ItemResource resource, HotspotQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        var r = resource.HotSpotQuestions.Single();

        // The image's metadata is looked up by its media item ID, and a missing key throws
        // KeyNotFoundException.
        return target with
        {
            HotspotType = MapHotspotType.FromKey(r.Type),
            HotspotZonePoints = r.HotSpotZonePoints.Select(MapHotspotZonePoint.FromResource).ToArray(),
            BackgroundImage = r.BackgroundImage is null
                ? null
                : MapBackgroundImage.FromResource(r.BackgroundImage, mediaMetadata[r.BackgroundImage.MediaItem.Id])
        };
    }
}
