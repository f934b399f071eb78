/*
 * UI-facing service for item list live search that delegates to the data provider and logs what it
 * finds. Suggestions are returned unchanged after their counts are logged. SearchAsync rejects an
 * empty or whitespace reference before any call. It turns NotFoundException from the provider into
 * a user-facing AppException with the NotFound code.
 */
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Publisher.Exceptions;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

[ViewService]
public class ItemListLiveSearchService : IItemListLiveSearchService
{
    private readonly IItemListLiveSearchDataProvider _data;
    private readonly ILogger _logger;

    public ItemListLiveSearchService(IItemListLiveSearchDataProvider data, ILogger<ItemListLiveSearchService> logger)
    {
        _data = data;
        _logger = logger;
    }

    [Description("Getting item list search suggestions")]
    public async Task<Batch<string>> GetSearchSuggestionsAsync(string substring, int skip, CancellationToken cancellationToken)
    {
        var suggestions = await _data.GetItemListReferencesAsync(substring, skip, cancellationToken).ConfigureAwait(false);

        // Logs the number of values in this batch and the total count the provider reported.
        _logger.ItemListSuggestionsFound(suggestions.Values.Count(), suggestions.TotalCount);

        return suggestions;
    }

    [Description("Item list search")]
    public async Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken)
    {
        Validate.NotEmptyOrWhiteSpace(reference, nameof(reference));

        ItemList itemList;

        try
        {
            itemList = await _data.GetItemListAsync(reference, cancellationToken).ConfigureAwait(false);
        }
        catch (NotFoundException)
        {
            throw new AppException(AppErrorCode.NotFound, "Item list not found");
        }

        // Logged only after a successful lookup; any other provider exception propagates before
        // this point.
        _logger.ItemListFound(itemList.Id, itemList.Items.Count());

        return itemList;
    }
}
