/*
 * Loads an item list's items by their entry ids in one data call and logs how many came back. It
 * then maps each item with a default-scoring rule: an item is scored unless it is a basic page, a
 * survey item, or tagged scored=false.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

[ViewService]
public class PublishItemsViewService : IPublishItemsViewService
{
    readonly IPublishItemsViewDataContext _data;
    readonly ILogger _logger;

    public PublishItemsViewService(IPublishItemsViewDataContext data, ILogger<PublishItemsViewService> logger)
    {
        _data = data;
        _logger = logger;
    }

    [Description("Item list items loading")]
    public async Task<IEnumerable<Item>> GetItemsAsync(ItemList itemList, CancellationToken cancellationToken)
    {
        var ids = itemList.Items.Select(item => item.Id);

        var item = await _data.GetItemsAsync(ids, cancellationToken).ConfigureAwait(false);

        _logger.ItemListItemsLoaded(item.Length);

        // ToArray maps every item once, so the predicate does not run again each time the result
        // is enumerated.
        return item.Select(dto => MapItem.From(dto, CalculateIsScoredByDefault)).ToArray();
    }

    static bool CalculateIsScoredByDefault(ItemDto dto) =>
        !IsSetAsNonScoredByTag(dto.TagGroups) && !dto.IsBasicPageOrSurvey;

    /// <summary>
    /// Both the group name and the value are compared case-insensitively, so a group named Scored
    /// with the value FALSE marks the item as not scored.
    /// </summary>
    static bool IsSetAsNonScoredByTag(IEnumerable<TagGroup> tagGroups) => tagGroups.Any(group =>
        group.Name.Equals("scored", StringComparison.InvariantCultureIgnoreCase)
        && group.Values.Any(value => value.Equals("false", StringComparison.InvariantCultureIgnoreCase)));
}
