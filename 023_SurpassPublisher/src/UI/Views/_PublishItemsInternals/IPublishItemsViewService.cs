/*
 * Contract for turning an item list into the item components that publishing views display.
 */
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IPublishItemsViewService
{
    public Task<IEnumerable<Item>> GetItemsAsync(ItemList itemList, CancellationToken cancellationToken);
}
