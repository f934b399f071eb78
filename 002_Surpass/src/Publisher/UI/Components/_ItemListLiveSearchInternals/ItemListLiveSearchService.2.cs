/*
 * Passes live search requests to the data provider and logs the counts found. A not-found lookup
 * is converted into an AppException with the NotFound code for the UI.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;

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
  public async Task<Batch<string>> GetSearchSuggestionsAsync(string substring,
                                                              int skip,
                                                              CancellationToken cancellationToken)
  {
    // skip is passed through as the paging offset.
    var suggestions = await _data.GetItemListReferencesAsync(substring, skip, cancellationToken).ConfigureAwait(false);

    // Logs how many references this page returned, next to the total number of matches.
    _logger.ItemListSuggestionsFound(suggestions.Values.Count(), suggestions.TotalCount);

    return suggestions;
  }

  [Description("Item list search")]
  public async Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken)
  {
    // A blank reference is rejected before any API call.
    Validate.NotEmptyOrWhiteSpace(reference, nameof(reference));

    ItemList result;
    try
    {
      result = await _data.GetItemListAsync(reference, cancellationToken).ConfigureAwait(false);
    }
    catch(NotFoundException)
    {
      throw new AppException(AppErrorCode.NotFound, "Item list not found");
    }

    // Reached only when the list was found.
    _logger.ItemListFound(result.Id, result.Items.Count());

    return result;
  }
}
