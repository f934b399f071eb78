/*
 * Translates the export ItemPurpose enum into the API's ItemPurposeKey case by case.
 */
using ItemPurpose = Surpass.Export.ItemPurpose;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Import;

internal static class MapItemPurposeKey
{
    public static ItemPurposeKey From(ItemPurpose source)
    {
        // Values outside the three named cases fall back to the key's default value instead of
        // throwing.
        return source switch
        {
            ItemPurpose.Summative => ItemPurposeKey.Summative,
            ItemPurpose.Formative => ItemPurposeKey.Formative,
            ItemPurpose.Unspecified => ItemPurposeKey.Unspecified,
            _ => default,
        };
    }
}
