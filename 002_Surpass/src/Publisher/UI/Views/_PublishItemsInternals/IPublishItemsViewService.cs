/*
 * Resolves an ItemList into Item objects for the publish items view.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IPublishItemsViewService
{
    Task<IEnumerable<Item>> GetItemsAsync(ItemList itemList, CancellationToken cancellationToken);
}
