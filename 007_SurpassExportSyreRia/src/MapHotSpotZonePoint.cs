/*
 * Maps a hotspot zone point, keeping its order and mapping its required point.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.SyreRia
{
	internal class MapHotspotZonePoint
	{
		public static HotspotZonePoint FromResource(HotSpotZonePointResource resource)
		{
			return new HotspotZonePoint()
			{
				Order = resource.Order,
				Point = MapHotspotPoint.FromResource(resource.Point!),
			};
		}
	}
}
