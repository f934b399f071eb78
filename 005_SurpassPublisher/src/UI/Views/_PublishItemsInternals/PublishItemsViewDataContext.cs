/*
 * Loads items by id through the OAPI client and maps them to ItemDto objects for the publish items
 * view. Ids are fetched in batches of 50. Any item reported as an item set is fetched again on its
 * own, and its child items are loaded through the same batching, recursively. Results come back in
 * the requested id order. The mappers turn item sets into ItemSetDto with mapped children and
 * split tag values between item-set tags and item tags.
 */
using Surpass.Api;
using Surpass.Api.Oapi.Items;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public class PublishItemsViewDataContext : IPublishItemsViewDataContext
{
    private readonly ISurpassOapi _oapi;

    public PublishItemsViewDataContext(ISurpassOapi oapi)
    {
        _oapi = oapi;
    }

    public async Task<ItemDto[]> GetItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        var items = await GetOapiItemsAsync(itemIds, cancellationToken).ConfigureAwait(false);
        return items.Select(MapItemDto.From).ToArray();
    }

    private async Task<IEnumerable<Item>> GetOapiItemsAsync(IEnumerable<long> itemIds, CancellationToken cancellationToken)
    {
        // The dictionary is keyed by id, so a repeated id is stored once and the last response for
        // it wins.
        var items = new Dictionary<long, Item>(itemIds.Count());
        // Batches of 50 are taken by position in the requested list, so each batch is asked for
        // once whatever number of items it returns.
        var offset = 0;
        // With 120 ids the loop sends batches at offsets 0, 50 and 100, and the last batch holds
        // 20 ids.
        while (offset < itemIds.Count())
        {
            var batchIds = itemIds.Skip(offset).Take(50);
            offset += 50;
            var response = await _oapi.Items.GetAsync(batchIds, cancellationToken).ConfigureAwait(false);
            foreach (var item in response.Results)
            {
                items[item.Id] = item.Type == Domain.ItemType.ItemSet.ToString()
                    ? await GetItemSetAsync(item.Id, cancellationToken).ConfigureAwait(false)
                    : item;
            }
        }

        // Restores the caller's order, repeats included; an id the API did not return makes the
        // indexer throw KeyNotFoundException.
        return itemIds.Select(id => items[id]);
    }

    private async Task<ItemSet> GetItemSetAsync(long itemSetId, CancellationToken cancellationToken)
    {
        var response = await _oapi.Items.GetAsync(itemSetId, cancellationToken).ConfigureAwait(false);
        // Anything other than an ItemSet is rejected with ArgumentException.
        if (response.Response is not ItemSet responseWithItems)
            throw new ArgumentException($"Requested item with id '{itemSetId}' is not an item set");

        var items = await GetOapiItemsAsync(
            responseWithItems.Items.Select(x => x.Id),
            cancellationToken).ConfigureAwait(false);
        
        // The record copy receives the fully loaded children, so the response object's own Items
        // stays unchanged.
        var withFilteredItems = responseWithItems with { };
        var itemList = new List<Item>();
        itemList.AddRange(items);
        withFilteredItems.Items = itemList.ToArray();
        

        return withFilteredItems;
    }
}

internal static class MapItemDto
{
    public static ItemDto From(Item item)
    {
        // Item sets are routed to MapItemSetDto, which maps its children back through this method.
        if (item is ItemSet itemSet)
            return MapItemSetDto.From(itemSet);

        var itemType = Enum.Parse<Domain.ItemType>(item.Type);
        return new ItemDto
        {
            Id = item.Id,
            SurpassId = item.Reference,
            Type = itemType,
            TypeName = itemType.GetDescription(),
            Name = item.Name,
            Subject = MapSubject.From(item.Subject),
            TagGroups = item.TagGroups.Select(x => MapTagGroup.From(x, false)).ToArray()
        };
    }
}

internal static class MapItemSetDto
{
    public static ItemSetDto From(ItemSet itemSet) =>
        new()
        {
            Id = itemSet.Id,
            SurpassId = itemSet.Reference,
            Type = Domain.ItemType.ItemSet,
            TypeName = Domain.ItemType.ItemSet.GetDescription(),
            Name = itemSet.Name,
            Subject = MapSubject.From(itemSet.Subject),
            Items = itemSet.Items.Select(MapItemDto.From).ToArray(),
            TagGroups = itemSet.TagGroups.Select(x => MapTagGroup.From(x, true)).ToArray()
        };
}

public static class MapSubject
{
    public static Subject From(Api.Oapi.Items.Subject subject) =>
        new()
        {
            Reference = subject.Reference,
            Name = subject.Name,
        };
}

internal static class MapTagGroup
{
    /// <summary>
    /// Each tag group keeps only the values whose IsItemSetTag equals the flag, so an item set
    /// shows its set tags and a plain item shows its other tags.
    /// </summary>
    public static TagGroup From(Api.Oapi.Items.TagGroup tagGroup, bool isItemSet) => new()
    {
        Name = tagGroup.Name,
        Values = tagGroup
            .TagValues
            .Where(x => x.IsItemSetTag == isItemSet)
            .Select(x => x.Value)
            .ToArray()
    };
}
