/*
 * Declares an asynchronous, cancellable lookup that returns one Item by its numeric id.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting;

public interface ISurpassApiItemProvider
{
	Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default);
}
