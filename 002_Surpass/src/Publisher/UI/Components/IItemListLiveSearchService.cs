/*
 * Live search over item lists that resolves a reference to an ItemList and pages reference
 * suggestions for a typed substring.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Components;

public interface IItemListLiveSearchService
{
    public Task<ItemList> SearchAsync(string reference, CancellationToken cancellationToken);

    Task<Batch<string>> GetSearchSuggestionsAsync(string substring, int skip, CancellationToken cancellationToken);
}
