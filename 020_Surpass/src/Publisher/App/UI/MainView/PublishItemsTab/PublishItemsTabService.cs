/*
 * Loads the full items behind a chosen item list and maps the returned DTOs into UI items. For
 * each item it decides whether the item can be scored and whether it starts out scored. Mapping
 * recurses: a set DTO becomes an ItemSet whose children go back through MapItem with the same
 * predicate.
 */
using Microsoft.Extensions.Logging;
using System.ComponentModel;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

internal class MapItem
{
    /// <summary>
    /// A DTO that is an ItemSetDto is routed to MapItemSet. All others become plain items, which
    /// cannot be scored when they are basic pages or surveys.
    /// </summary>
    public static Item From(ItemDto dto, Predicate<ItemDto> isScoredByDefault) =>
        dto switch
        {
            ItemSetDto dtoSet => MapItemSet.From(dtoSet, isScoredByDefault),
            _ => new Item
            {
                Id = dto.Id,
                Name = dto.Name,
                Subject = dto.Subject,
                Type = dto.Type,
                TypeName = dto.TypeName,
                SurpassId = dto.SurpassId,
                CanBeScored = !dto.IsBasicPageOrSurvey,
                IsScoredByDefault = isScoredByDefault(dto)
            },
        };
}

internal class MapItemSet
{
    /// <summary>
    /// The set itself gets no IsScoredByDefault; only its child items are evaluated by the
    /// predicate.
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
        Items = dto.Items.Select(x => MapItem.From(x, isItemScoredByDefault)).ToArray()
    };
}

[ViewService]
public class PublishItemsTabService : IPublishItemsTabService
{
    private readonly IPublishItemsTabDataContext _data;
    private readonly ILogger _logger;

    public PublishItemsTabService(IPublishItemsTabDataContext data, ILogger<PublishItemsTabService> logger)
    {
        _data = data;
        _logger = logger;
    }

    [Description("Item list items loading")]
    public async Task<IEnumerable<Item>> GetItemsAsync(ItemList itemList, CancellationToken cancellationToken)
    {
        var itemIds = itemList.Items.Select(item => item.Id);
        var items = await _data.GetItemsAsync(itemIds, cancellationToken).ConfigureAwait(false);

        _logger.ItemListItemsLoaded(items.Length);

        return items.Select(dto => MapItem.From(dto, CalculateIsScoredByDefault)).ToArray();
    }

    /// <summary>
    /// An item starts scored only if no tag marks it non-scored and it is not a basic page or
    /// survey.
    /// </summary>
    private static bool CalculateIsScoredByDefault(ItemDto dto)
        => !IsSetAsNonScoredByTag(dto.TagGroups) && !dto.IsBasicPageOrSurvey;

    /// <summary>
    /// True when any tag group named "scored" in any casing holds a "false" value, even alongside
    /// other values. For example, group "Scored" with values ["True", "FALSE"] marks the item
    /// non-scored.
    /// </summary>
    private static bool IsSetAsNonScoredByTag(IEnumerable<TagGroup> tagGroups)
    {
        return tagGroups.Any(group => group.Name.Equals("scored", StringComparison.InvariantCultureIgnoreCase)
            && group.Values.Any(value => value.Equals("false", StringComparison.InvariantCultureIgnoreCase)));
    }
}
