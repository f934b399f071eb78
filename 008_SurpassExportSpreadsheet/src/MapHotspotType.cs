using SurpassApiSdk.DataContracts.Item.Enums;

namespace Surpass.Export.Spreadsheet;

internal static class MapHotspotType
{
    /// <summary>
    /// The key is cast to HotspotType, so each member keeps its number.
    /// </summary>
    public static HotspotType FromKey(HotSpotType key)
    {
        return (HotspotType)key;
    }
}
