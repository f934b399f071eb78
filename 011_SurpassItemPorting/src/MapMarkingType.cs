/*
 * Returns the marking type key as a MarkingType with no mapping logic of its own.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapMarkingType
{
    public static MarkingType FromKey(MarkingTypeKey markingType)
    {
        return markingType;
    }
}
