/*
 * Converts a transfer item into a UI item. Item sets are handed to MapItemSet, so nested members
 * are converted recursively, and the caller's predicate decides default scoring.
 */
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

internal class MapItem
{
    /// <summary>
    /// Basic pages and surveys get CanBeScored false. The predicate is only called here for non-set
    /// items; for sets it is passed on to their members.
    /// </summary>
    public static Item From(ItemDto dto, Predicate<ItemDto> isScoredByDefault)
        => dto is ItemSetDto set ? MapItemSet.From(set, isScoredByDefault) : new Item()
        {
            Id = dto.Id,
            Name = dto.Name,
            Subject = dto.Subject,
            Type = dto.Type,
            TypeName = dto.TypeName,
            SurpassId = dto.SurpassId,
            CanBeScored = !dto.IsBasicPageOrSurvey,
            IsScoredByDefault = isScoredByDefault(dto),
        };
}
