/*
 * Maps an item list to the SDK's create resource and posts it through the primary API, sending the
 * subject by reference and the items by id.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Base;
using SurpassApiSdk.DataContracts.ItemList;

namespace Surpass.Import;

/// <summary>
/// Creates item lists through an API client created once per context instance.
/// </summary>
public class ItemListDataContext : IItemListDataContext
{
    private readonly SurpassApis _api;

    public ItemListDataContext(ISurpassApisFactory apisFactory)
    {
        // The API pair is built once here and reused for every call on this instance.
        _api = apisFactory.Create();
    }

    public Task<PostResponseDto> CreateItemListAsync(ItemList itemList, CancellationToken ct)
    {
        // Item ids keep their list order, each long id cast to the resource's int id.
        var resource = new ItemListCreateResource
        {
            Name = itemList.Name,
            Reference = itemList.Reference,
            Subject = new Resource { Reference = itemList.Subject.Reference },
            Items = [.. itemList.ItemIds.Select(id => new Resource { Id = (int)id })],
        };
        return PostResponses.PostAsync(() => _api.Primary.PostItemListAsync(resource, ct));
    }
}
