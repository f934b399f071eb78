/*
 * Maps a raw item to its display model, sending sets to MapItemSet and scoring plain items.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal class MapItem
{
    public static Item From(ItemDto dto, Predicate<ItemDto> isScoredByDefault) => dto switch
    {
        ItemSetDto itemSet => MapItemSet.From(itemSet, isScoredByDefault),

        _ => (Item)new()
        {
            Id = dto.Id,
            Name = dto.Name,
            Subject = dto.Subject,
            Type = dto.Type,
            TypeName = dto.TypeName,
            SurpassId = dto.SurpassId,
            CanBeScored = !dto.IsBasicPageOrSurvey,
            IsScoredByDefault = isScoredByDefault(dto)
        }
    };
}
