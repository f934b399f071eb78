/*
 * Builds an ItemSetDto from an API item set, mapping each member through MapItemDto, so a member
 * that is itself a set is mapped recursively.
 */
using Surpass.Api.Oapi.Items;
using Surpass.Domain;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

internal static class MapItemSetDto
{
    public static ItemSetDto From(Surpass.Api.Oapi.Items.ItemSet itemSet)
    {
        var itemSetDto = new ItemSetDto
        {
            Id = itemSet.Id,
            SurpassId = itemSet.Reference,
            Type = ItemType.ItemSet,
            TypeName = ItemType.ItemSet.GetDescription(),
            Name = itemSet.Name,
            Subject = MapSubject.From(itemSet.Subject),
        };

        itemSetDto.Items = itemSet.Items.Select(MapItemDto.From).ToArray();
        // Keeps only tag values flagged as item set tags, the opposite of what MapItemDto keeps.
        itemSetDto.TagGroups = itemSet.TagGroups.Select(x => MapTagGroup.From(x, true)).ToArray();

        return itemSetDto;
    }
}
