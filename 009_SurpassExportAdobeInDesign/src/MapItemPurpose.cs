using SurpassApiSdk.DataContracts.Item;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

internal class MapItemPurpose
{
    /// <summary>
    /// No value mapping happens here; the key converts implicitly to ItemPurpose.
    /// </summary>
    public static ItemPurpose FromKey(ItemPurposeKey key) => key;
}
