using Surpass.Api.Abstractions;
using Surpass.Api.Oapi.Items;

namespace Surpass.Api.Oapi;

/// <summary>
/// Overloads fetch one item, several ids, or a page of an item list; the page overload takes take
/// before skip, the opposite of the version 2 calls.
/// </summary>
public interface IItemApi
{
    Task<OapiResponse<Item>> GetAsync(long id,
      CancellationToken cancellationToken);
    /// <summary>
    /// Get multiple items
    /// </summary>
    Task<OapiResultsResponse<Item>> GetAsync(IEnumerable<long> itemIds,
        CancellationToken cancellationToken);
    /// <summary>
    /// Get based on the request body
    /// </summary>
    /// <param name="itemListId">Mandatory, Id of the Item List</param>
    /// <param name="take">Mandatory, How many items per page</param>
    /// <param name="skip">Mandatory, The number of items to skip</param>
    /// <param name="sorting">Sorting the result by</param>
    Task<OapiResultsResponse<Item>> GetAsync(int itemListId,
               int take, int skip,
               (ItemSorting Order, bool Ascending)[] sorting,
               CancellationToken cancellationToken);
}
