/*
 * Turns an API item into a transfer ItemDto. Item sets go to MapItemSetDto, while subject and tag
 * groups go through their own mappers.
 */
using System.Linq;
using Surpass.Api.Oapi.Items;
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal static class MapItemDto
{
    /// <summary>
    /// The API type string must match an ItemType name, or Enum.Parse throws. The API reference
    /// becomes SurpassId, and tag groups are mapped as not belonging to a set.
    /// </summary>
    public static ItemDto From(Api.Oapi.Items.Item item)
        => item is Api.Oapi.Items.ItemSet itemSet ? MapItemSetDto.From(itemSet) : new ItemDto()
        {
            Id = item.Id,
            SurpassId = item.Reference,
            Type = Enum.Parse<ItemType>(item.Type),
            TypeName = Enum.Parse<ItemType>(item.Type).GetDescription(),
            Name = item.Name,
            Subject = MapSubject.From(item.Subject),
            TagGroups = item.TagGroups
                .Select(x => MapTagGroup.From(x, isItemSet: false))
                .ToArray(),
        };
}
