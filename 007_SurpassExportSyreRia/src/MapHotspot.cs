/*
 * Adds the hotspot type, the zone points and an optional background image to a question whose
 * shared fields are already filled. The values come from the item's single hotspot entry.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.SyreRia
{
	internal class MapHotspot
	{
		public static HotspotQuestion DetailsFromResource(ItemResource resource, HotspotQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
		{
			var hotspot = resource.HotSpotQuestions.Single();
			// The background image's metadata is looked up by its media item Id, so a missing
			// dictionary entry throws KeyNotFoundException.
			return target with
			{
				HotspotType = MapHotspotType.FromKey(hotspot.Type),
				HotspotZonePoints = hotspot.HotSpotZonePoints.Select(MapHotspotZonePoint.FromResource).ToArray(),
				BackgroundImage = hotspot.BackgroundImage != null ? MapBackgroundImage.FromResource(hotspot.BackgroundImage, mediaMetadata[hotspot.BackgroundImage.MediaItem!.Id]) : null
			};
		}
	}
}
