/*
 * Contract for loading an item list by reference and paging through reference suggestions matching
 * a substring.
 */
namespace Surpass.Publisher.UI.Components;

public interface IItemListLiveSearchService
{
	Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken);

	Task<Batch<string>> GetSearchSuggestionsAsync(string substring, int skip,
		CancellationToken cancellationToken);
}
