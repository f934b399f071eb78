using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapItemPurpose
{
    /// <summary>
    /// Returns the SDK key directly through an implicit conversion to ItemPurpose.
    /// </summary>
    public static ItemPurpose FromKey(ItemPurposeKey key)
    {
        return key;
    }
}
