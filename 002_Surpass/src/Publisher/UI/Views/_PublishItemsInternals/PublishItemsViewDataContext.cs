using System.Linq;
using Surpass.Api;
using Surpass.Api.Oapi;
using Surpass.Api.Oapi.Items;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

/// <summary>
/// Loads publishable items from the web API and maps them to screen models in the order the ids
/// were given.
/// </summary>
public class PublishItemsViewDataContext : IPublishItemsViewDataContext
{
    private readonly ISurpassOapi _oapi;

    public PublishItemsViewDataContext(ISurpassOapi oapi)
    {
        _oapi = oapi;
    }

    public async Task<ItemDto[]> GetItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        return (await GetOapiItemsAsync(itemIds, cancellationToken).ConfigureAwait(false))
            .Select(MapItemDto.From)
            .ToArray();
    }

    private async Task<IEnumerable<Api.Oapi.Items.Item>> GetOapiItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        // Keyed by id, so an id returned twice is stored once; each block of requested ids is
        // asked for once.
        var items = new Dictionary<long, Api.Oapi.Items.Item>(itemIds.Count());

        // We need this "while" loop because 'GetAsync' only returns
        // up to 50 items and, also, this won't return item sets' items.
        //
        // Therefore, we need to iterate through the 50-item-pack, ask for them
        // in pages of 50 (e.g. `/api/items?ids=1,2,3...48,49&page=1`) and, on each page (50 items additional),
        // if we find any item set, we need to ask the items from that item set; so that we
        // (basically) increase the amount of items we've (at least) asked for additional 50 items in total.
        var offset = 0;
        while (offset < itemIds.Count())
        {
            // Skip by position in the requested list, so each pass asks for the next block of at
            // most 50 ids, e.g. 120 ids take three calls of 50, 50 and 20.
            var requestIds = itemIds.Skip(offset).Take(50);
            offset += 50;
            var results = await _oapi.Items.GetAsync(requestIds, cancellationToken).ConfigureAwait(false);
            
            foreach (var item in results.Results)
            {
                // An item set comes back without its members, so it is fetched again and expanded
                // recursively before being stored.
                items[item.Id] =
                    (item.Type == Domain.ItemType.ItemSet.ToString()) ? await GetItemSetAsync(item.Id, cancellationToken).ConfigureAwait(false) :
                    item;
            }
        }

        // Re-orders to match the requested ids; an id the API never returned throws here.
        return itemIds.Select(id => items[id]);
    }

    private async Task<Api.Oapi.Items.ItemSet> GetItemSetAsync(long itemSetId, CancellationToken cancellationToken)
    {
        var res = (await _oapi.Items
            .GetAsync(itemSetId, cancellationToken)
            .ConfigureAwait(false))
            .Response;

        // Anything other than an item set fails fast rather than being cast.
        if((res is Api.Oapi.Items.ItemSet) is false)
        {
            throw new ArgumentException($"Requested item with id '{itemSetId}' is not an item set");
        }

        var itemSet = (Api.Oapi.Items.ItemSet)res;
        var items = await GetOapiItemsAsync(itemSet.Items.Select(x => x.Id), cancellationToken).ConfigureAwait(false);

        return itemSet with { Items = [.. items] };
    }
}
