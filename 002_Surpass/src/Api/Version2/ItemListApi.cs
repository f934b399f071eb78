/*
 * Calls the ItemList endpoint through ApiBase.RequestAsync, either as a paged listing filtered by
 * a reference substring or as a lookup by reference.
 */
using System.Web;
using JetBrains.Annotations;
using Surpass.Api.Version2.ItemLists;

namespace Surpass.Api.Version2;

internal class ItemListApi : ApiBase, IItemListApi
{
    public ItemListApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter) { }

    [PublicAPI, MustUseReturnValue]
    public Task<ApiV2Response<ItemListReference>> GetAllAsync(
        GetAllItemListFilter filter,
        CancellationToken cancellationToken
    )
    {
        // Single quotes are doubled and the value is wrapped in quotes before URL encoding, so
        // O'Brien becomes 'O''Brien' inside contains(reference,...); a null ReferenceContains
        // yields '' instead.
        var likeString = HttpUtility.UrlEncode($"'{filter.ReferenceContains?.Replace("'", "''")}'");
        var query =
            $"$top={filter.Top}&$skip={filter.Skip}&$filter=contains(reference,{likeString})";

        if (filter.OrderByName)
            query += "&$orderby=name";

        return RequestAsync<ItemListReference>((x) => x.GetAsync($"ItemList?{query}", cancellationToken), cancellationToken);
    }

    [PublicAPI, MustUseReturnValue]
    public Task<ApiV2Response<ItemList>> GetAsync(
        string reference,
        CancellationToken cancellationToken
    )
    {
        // The collection from ParseQueryString URL-encodes values when turned into a string, so a
        // reference of "a b" is sent as reference=a+b.
        var query = HttpUtility.ParseQueryString(string.Empty);
        query["reference"] = reference;

        return RequestAsync<ItemList>((x) => x.GetAsync($"ItemList?{query}", cancellationToken), cancellationToken);
    }
}
