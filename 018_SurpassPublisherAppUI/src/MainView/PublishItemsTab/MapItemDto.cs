/*
 * Converts an API item into the tab's ItemDto, handing item sets to MapItemSetDto so their members
 * are kept.
 */
using Surpass.Api.Oapi.Items;
using Surpass.Domain;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

internal static class MapItemDto
{
    public static ItemDto From(Api.Oapi.Items.Item item)
    {
        // Checked before the type is parsed, so an item set keeps its member list.
        if (item is ItemSet itemSet) return MapItemSetDto.From(itemSet);

        // Throws if the type string names no ItemType member.
        var itemType = Enum.Parse<Surpass.Domain.ItemType>(item.Type);

        // Only tag values not flagged as item set tags are kept.
        return new ItemDto
        {
            Id = item.Id,
            SurpassId = item.Reference,
            Type = itemType,
            TypeName = itemType.GetDescription(),
            Name = item.Name,
            Subject = MapSubject.From(item.Subject),
            TagGroups = item.TagGroups.Select(x => MapTagGroup.From(x, false)).ToArray(),
        };
    }
}
