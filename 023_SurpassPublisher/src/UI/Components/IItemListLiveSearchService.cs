/*
 * Contract for live item-list search: paged reference suggestions for a substring, and lookup of a
 * whole ItemList by reference.
 */
using System.ComponentModel;

namespace Surpass.Publisher.UI.Components;

public interface IItemListLiveSearchService
{
    [Description("Getting item list search suggestions")]
    Task<Batch<string>> GetSearchSuggestionsAsync(
        string substring,
        int skip,
        CancellationToken cancellationToken);

    [Description("Item list search")]
    Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken);
}
