/*
 * Converts an item-set transfer object into a UI ItemSet, mapping every member through MapItem so
 * nested sets recurse.
 */
using System.Linq;
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal class MapItemSet
{
    /// <summary>
    /// Members keep their input order, and each one receives the same scoring predicate.
    /// </summary>
    public static ItemSet From(ItemSetDto dto, Predicate<ItemDto> isItemScoredByDefault) => new()
    {
        Id = dto.Id,
        Name = dto.Name,
        Subject = dto.Subject,
        Type = dto.Type,
        TypeName = dto.TypeName,
        SurpassId = dto.SurpassId,
        CanBeScored = !dto.IsBasicPageOrSurvey,
        Items = dto.Items
            .Select(e => MapItem.From(e, isItemScoredByDefault))
            .ToArray(),
    };
}
