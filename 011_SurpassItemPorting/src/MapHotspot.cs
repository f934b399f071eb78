/*
 * Fills the hotspot fields of an already mapped HotspotQuestion from the resource's single hotspot
 * question: its type, its zone points and an optional background image.
 */
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.ItemPorting;

internal class MapHotspot
{
    public static HotspotQuestion DetailsFromResource(
        ItemResource resource,
        HotspotQuestion target,
        Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // Single throws unless exactly one hotspot question exists. For a background image, a null
        // media Id throws InvalidOperationException, and an Id absent from mediaMetadata throws
        // KeyNotFoundException.
        var question = resource.HotSpotQuestions.Single();
        return target with
        {
            HotspotType = MapHotspotType.FromKey(question.Type),
            HotspotZonePoints = question.HotSpotZonePoints
                .Select(MapHotspotZonePoint.FromResource).ToArray(),
            BackgroundImage = question.BackgroundImage == null
                ? null
                : MapBackgroundImage.FromResource(
                    question.BackgroundImage,
                    mediaMetadata[(long)question.BackgroundImage.MediaItem.Id!])
        };
    }
}
