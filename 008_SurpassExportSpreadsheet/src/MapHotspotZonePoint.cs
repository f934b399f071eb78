/*
 * Maps one hotspot zone point, keeping its order value and converting its point through
 * MapHotspotPoint.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.Spreadsheet;

internal static class MapHotspotZonePoint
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
