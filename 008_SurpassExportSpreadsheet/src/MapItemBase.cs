/*
 * Builds a bare item from a reference resource, using its numeric ID as the publish ID too.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapItemBase
{
    public static Item FromResource(ItemHrefResourceBase resource)
    {
        return new Item
        {
            Id = resource.Id!.Value,
            PublishId = resource.Id.ToString()
        };
    }
}
