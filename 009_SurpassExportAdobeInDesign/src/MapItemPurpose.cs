using SurpassApiSdk.DataContracts.Item;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

internal class MapItemPurpose
{
    /// <summary>
    /// A plain numeric cast: both enums keep the same underlying values.
    /// </summary>
    public static ItemPurpose FromKey(ItemPurposeKey key) => (ItemPurpose)key;
}
