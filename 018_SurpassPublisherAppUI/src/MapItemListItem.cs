/*
 * Maps an item list entry to ItemListItem; Enum.Parse throws when the type string names no
 * ItemType member.
 */
namespace Surpass.Publisher.App.UI;

internal static class MapItemListItem
{
    public static ItemListItem From(Api.Version2.ItemLists.Item item)
    {
        return new ItemListItem
        {
            Id = item.Id,
            Type = Enum.Parse<Surpass.Domain.ItemType>(item.Type),
            SubjectReference = item.Subject.Reference,
        };
    }
}
