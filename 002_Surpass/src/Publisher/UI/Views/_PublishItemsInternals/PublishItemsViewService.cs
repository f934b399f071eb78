/*
 * Loads the items of an item list for the publish items view. It passes the item ids to the data
 * context, logs how many DTOs came back and maps each DTO to an Item. While mapping, it decides
 * whether each item is scored by default: it is not if a tag group named scored holds the value
 * false, or if the DTO is a basic page or survey.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

#pragma warning disable SA1600
[ViewService]
public class PublishItemsViewService : IPublishItemsViewService
{
    private readonly IPublishItemsViewDataContext _data;
    private readonly ILogger _logger;

    public PublishItemsViewService(IPublishItemsViewDataContext data, ILogger<PublishItemsViewService> logger)
    {
        _data = data;
        _logger = logger;
    }

    [Description("Item list items loading")]
    public async Task<IEnumerable<Item>> GetItemsAsync(ItemList itemList, CancellationToken cancellationToken)
    {
        // The ids are not materialised here; the data context enumerates the sequence itself.
        var ids = itemList.Items.Select(item => item.Id);
        var itemDtos = await _data.
            GetItemsAsync(
                ids,
                cancellationToken).
            ConfigureAwait(false);

        LoggerExtensions.ItemListItemsLoaded(_logger, itemDtos.Length);

        // MapItem receives the rule as a delegate and applies it per DTO to set the
        // scored-by-default flag.
        return itemDtos.Select(dto => MapItem.From(dto, CalculateIsScoredByDefault)).ToArray();

        static bool CalculateIsScoredByDefault(ItemDto dto) =>
            !IsSetAsNonScoredByTag(dto.TagGroups) && !dto.IsBasicPageOrSurvey;
    }

    /// <summary>
    /// Both matches ignore case, so a group "Scored" holding "FALSE" marks the item non-scored; any
    /// single such value in any matching group is enough.
    /// </summary>
    private static bool IsSetAsNonScoredByTag(IEnumerable<TagGroup> tagGroups) =>
        tagGroups.Any(group => group.Name.Equals("scored", StringComparison.InvariantCultureIgnoreCase)
                               && group.Values.Any(value =>
                                   value.Equals("false", StringComparison.InvariantCultureIgnoreCase)));
}
