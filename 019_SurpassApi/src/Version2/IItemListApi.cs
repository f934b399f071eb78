/*
 * Fetches item lists, either as references to all lists passing a filter or as one list looked up
 * by its reference.
 */
using System.Threading;
using System.Threading.Tasks;
using Surpass.Api.Abstractions;
using Surpass.Api.Version2.ItemLists;

namespace Surpass.Api.Version2;

public interface IItemListApi
{
    /// <summary>
    /// Yields ItemListReference entries; the reference overload returns the ItemList type instead.
    /// </summary>
    Task<ApiV2Response<ItemListReference>> GetAllAsync(
                        GetAllItemListFilter filter,
                        CancellationToken cancellationToken);

    /// <summary>
    /// Get itemlist by id
    /// </summary>
    Task<ApiV2Response<ItemList>> GetAsync(string reference,
        CancellationToken cancellationToken);
}
