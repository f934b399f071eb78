/*
 * Makes a bare Item from an href resource, with PublishId set to the id as text; a null Id throws.
 */
using SurpassApiSdk.DataContracts.Item;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

internal class MapItemBase
{
    public static Item FromResource(ItemHrefResourceBase resource)
    {
        return new Item
        {
            Id = resource.Id!.Value,
            PublishId = $"{resource.Id}"
        };
    }
}
