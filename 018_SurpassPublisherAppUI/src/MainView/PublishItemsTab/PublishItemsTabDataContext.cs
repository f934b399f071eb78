/*
 * Loads items by id for the publish items tab and maps them to DTOs. GetOapiItemsAsync fetches ids
 * in batches. For each item set, GetItemSetAsync fetches the set again and loads its members
 * through GetOapiItemsAsync, so nested sets are filled in to any depth before mapping.
 */
using Surpass.Api;
using Surpass.Api.Oapi.Items;
using Surpass.Domain;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

public class PublishItemsTabDataContext : IPublishItemsTabDataContext
{
    private readonly ISurpassOapi _oapi;

    public PublishItemsTabDataContext(ISurpassOapi oapi)
    {
        _oapi = oapi;
    }

    public async Task<ItemDto[]> GetItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        var items = await GetOapiItemsAsync(itemIds, cancellationToken).ConfigureAwait(false);
        return items.Select(MapItemDto.From).ToArray();
    }

    private async Task<IEnumerable<Surpass.Api.Oapi.Items.Item>> GetOapiItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        // Ids are taken in batches of 50, and the loop requests each distinct id once.
        var distinctIds = itemIds.Distinct().ToList();
        var items = new Dictionary<long, Surpass.Api.Oapi.Items.Item>(distinctIds.Count);
        // For example, 120 distinct ids give offsets 0, 50 and 100, with batches of 50, 50 and 20.
        for (var offset = 0; offset < distinctIds.Count; offset += 50)
        {
            // Skip uses the batch offset, so repeated ids or an id missing from a batch do not
            // shift or stall the paging.
            var batchIds = distinctIds.Skip(offset).Take(50);
            var batch = await _oapi.Items.GetAsync(batchIds, cancellationToken).ConfigureAwait(false);
            foreach (var item in batch.Results)
            {
                // An item set from the batch call is replaced by a separately fetched set whose
                // Items hold its fully loaded members.
                items[item.Id] = item.Type == ItemType.ItemSet.ToString()
                    ? await GetItemSetAsync(item.Id, cancellationToken).ConfigureAwait(false)
                    : item;
            }
        }
        // Results follow the caller's original order and repeats; an id absent from every batch
        // response throws KeyNotFoundException here.
        return itemIds.Select(id => items[id]);
    }

    private async Task<ItemSet> GetItemSetAsync(long itemSetId, CancellationToken cancellationToken)
    {
        var response = await _oapi.Items.GetAsync(itemSetId, cancellationToken).ConfigureAwait(false);
        if (response.Response is not ItemSet itemSet)
        {
            throw new ArgumentException($"Requested item with id '{itemSetId}' is not an item set");
        }

        var itemIds = itemSet.Items.Select(x => x.Id);
        var items = await GetOapiItemsAsync(itemIds, cancellationToken).ConfigureAwait(false);

        // Items is assigned on a shallow copy rather than on the response record itself.
        var updatedItemSet = itemSet with { };
        var itemsList = new List<Item>();
        itemsList.AddRange(items);
        updatedItemSet.Items = itemsList.ToArray();
        return updatedItemSet;
    }
}
