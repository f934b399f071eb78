/*
 * Backend source for item list live search that loads an ItemList by reference and returns batches
 * of references for a substring, offset by skip.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

public interface IItemListLiveSearchDataProvider
{
    public Task<ItemList> GetItemListAsync(string reference, CancellationToken cancellationToken);

    public Task<Batch<string>> GetItemListReferencesAsync(string substring, int skip, CancellationToken cancellationToken);
}
