/*
 * Data access behind live search: loads an item list by reference, and pages of matching
 * references starting from skip.
 */
namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

public interface IItemListLiveSearchDataProvider
{
	Task<ItemList> GetItemListAsync(string reference, CancellationToken cancellationToken);

	Task<Batch<string>> GetItemListReferencesAsync(string substring, int skip,
		CancellationToken cancellationToken);
}
