using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemPurpose
{
    /// <summary>
    /// The key is cast to ItemPurpose, so each member keeps its number.
    /// </summary>
    public static ItemPurpose FromKey(ItemPurposeKey key)
    {
        return (ItemPurpose)key;
    }
}
