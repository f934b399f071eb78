/*
 * Loads ItemDto records for a set of item ids and returns them as an array.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IPublishItemsViewDataContext
{
    Task<ItemDto[]> GetItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken);
}
