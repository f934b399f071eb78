using SurpassApiSdk.DataContracts.Item.Enums;

namespace Surpass.Export.Spreadsheet;

internal static class MapHotspotType
{
    /// <summary>
    /// The key converts implicitly to HotspotType, so no value is remapped here.
    /// </summary>
    public static HotspotType FromKey(HotSpotType key)
    {
        return key;
    }
}
