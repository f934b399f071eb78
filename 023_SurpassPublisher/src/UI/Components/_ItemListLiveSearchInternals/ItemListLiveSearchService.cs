/*
 * Implements live item-list search by delegating to a data provider and logging the results.
 * Suggestions are returned unchanged after the page size and total count are logged. A full search
 * validates the reference first and turns the provider's NotFoundException into an AppException
 * with ItemListNotFound.
 */
using Microsoft.Extensions.Logging;
using System.ComponentModel;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

[ViewService]
public class ItemListLiveSearchService : IItemListLiveSearchService
{
    private readonly IItemListLiveSearchDataProvider _data;
    private readonly ILogger _logger;

    public ItemListLiveSearchService(
        IItemListLiveSearchDataProvider data,
        ILogger<ItemListLiveSearchService> logger)
    {
        _data = data;
        _logger = logger;
    }

    [Description("Getting item list search suggestions")]
    public async Task<Batch<string>> GetSearchSuggestionsAsync(
        string substring, int skip, CancellationToken cancellationToken)
    {
        var result =
            await _data.GetItemListReferencesAsync(substring, skip, cancellationToken)
            .ConfigureAwait(false);

        // Logs how many values this page holds next to the overall TotalCount, for example 20 of
        // 135.
        _logger.ItemListSuggestionsFound(result.Values.Count(), result.TotalCount);

        return result;
    }

    [Description("Item list search")]
    public async Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken)
    {
        // A blank reference is rejected before any provider call is made.
        Validate.NotEmptyOrWhiteSpace(reference, nameof(reference));

        ItemList itemList;

        try
        {
            itemList =
                await _data.GetItemListAsync(reference, cancellationToken).ConfigureAwait(false);
        }
        catch (NotFoundException)
        {
            // Only NotFoundException is translated; any other provider failure propagates
            // unchanged.
            throw new AppException(
                code: AppErrorCode.ItemListNotFound, publicMessage: "Item list not found");
        }

        _logger.ItemListFound(itemList.Id, itemList.Items.Count());

        return itemList;
    }
}
