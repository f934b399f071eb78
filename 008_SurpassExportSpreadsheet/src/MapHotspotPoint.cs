/*
 * Copies a hotspot point's left and top coordinates from the API resource into the export model.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.Spreadsheet;

internal static class MapHotspotPoint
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
