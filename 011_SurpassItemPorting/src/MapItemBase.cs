/*
 * Builds a bare Item holding only the href resource's Id, with PublishId set to that Id as text.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapItemBase
{
    public static Item FromResource(ItemHrefResourceBase resource)
    {
        return new()
        {
            Id = resource.Id,
            PublishId = $"{resource.Id}",
        };
    }
}
