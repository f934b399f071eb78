/*
 * Returns the given key as a HotspotType with no mapping logic of its own.
 */
using SurpassApiSdk.DataContracts.Item.Enums;

namespace Surpass.ItemPorting;

internal class MapHotspotType
{
    public static HotspotType FromKey(HotSpotType key)
    {
        return key;
    }
}
