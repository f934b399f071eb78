/*
 * Fetches an item, or an item set, by id asynchronously, with optional cancellation.
 */
namespace Surpass.Export.AdobeInDesign;

public interface ISurpassApiItemProvider
{
    Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default);

    Task<ItemSet> GetItemSetAsync(long itemId, CancellationToken cancellationToken = default);
}
