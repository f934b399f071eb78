/*
 * Copies a zone point's order and maps its inner point through MapHotspotPoint into a new
 * HotspotZonePoint.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.ItemPorting;

internal class MapHotspotZonePoint
{
    public static HotspotZonePoint FromResource(HotSpotZonePointResource resource)
    {
        return new HotspotZonePoint
        {
            Order = resource.Order,
            Point = MapHotspotPoint.FromResource(resource.Point)
        };
    }
}
