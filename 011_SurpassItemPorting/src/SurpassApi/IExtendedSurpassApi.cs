/*
 * Declares asynchronous fetches of an item resource by id, with an overload pinned to an integer
 * version, plus a lookup returning the item's version as a string.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.SurpassApi;

public interface IExtendedSurpassApi
{
	ValueTask<ItemOapiResource> GetItemAsync(long itemId, CancellationToken cancellationToken);
	ValueTask<ItemOapiResource> GetItemAsync(long itemId, int version, CancellationToken cancellationToken);
	ValueTask<string> GetItemVersionAsync(long itemId, CancellationToken cancellationToken);
}
