/*
 * Maps a raw item set and, through MapItem, each of its children with the same predicate. Nested
 * sets therefore recurse, and the set's own IsScoredByDefault stays false.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal class MapItemSet
{
    public static ItemSet From(ItemSetDto dto, Predicate<ItemDto> isItemScoredByDefault) => new()
    {
        Id = dto.Id,
        Name = dto.Name,
        Subject = dto.Subject,
        Type = dto.Type,
        TypeName = dto.TypeName,
        SurpassId = dto.SurpassId,
        CanBeScored = !dto.IsBasicPageOrSurvey,

        Items = dto.Items.Select(v => MapItem.From(v, isItemScoredByDefault)).ToArray()
    };
}
