using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemPurpose
{
    /// <summary>
    /// The key converts implicitly to ItemPurpose, so no value is remapped here.
    /// </summary>
    public static ItemPurpose FromKey(ItemPurposeKey key)
    {
        return key;
    }
}
