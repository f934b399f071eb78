/*
 * Copies the left and top coordinates of a hotspot point resource into a new HotspotPoint.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.ItemPorting;

internal class MapHotspotPoint
{
    public static HotspotPoint FromResource(HotSpotPointResource resource)
    {
        return new HotspotPoint
        {
            Left = resource.Left,
            Top = resource.Top
        };
    }
}
