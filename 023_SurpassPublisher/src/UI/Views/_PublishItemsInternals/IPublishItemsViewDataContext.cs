/*
 * Contract for loading item DTOs for given item ids, returned as an array.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IPublishItemsViewDataContext
{
    public Task<ItemDto[]> GetItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken);
}
