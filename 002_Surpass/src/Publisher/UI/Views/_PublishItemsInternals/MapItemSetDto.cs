/*
 * Converts an API item set into an ItemSetDto whose type is fixed to ItemSet, with that type's
 * description as TypeName. Its subject and items are mapped by their own mappers. Tag groups are
 * mapped with isItemSet set to true, so only tag values marked as item-set tags are kept.
 */
using Surpass.Api.Oapi.Items;
using ItemSet = Surpass.Api.Oapi.Items.ItemSet;
using ItemType = Surpass.Domain.ItemType;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal static class MapItemSetDto
{
    public static ItemSetDto From(Api.Oapi.Items.ItemSet itemSet) =>
        new ItemSetDto
        {
            Id = itemSet.Id,
            SurpassId = itemSet.Reference,
            Type = ItemType.ItemSet,
            TypeName = ItemType.ItemSet.GetDescription(),
            Name = itemSet.Name,
            Subject = MapSubject.From(itemSet.Subject),
            Items = itemSet.Items.Select(MapItemDto.From).ToArray(),
            TagGroups = itemSet.TagGroups.Select(x => MapTagGroup.From(x, true)).ToArray()
        };
}
