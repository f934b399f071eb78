/*
 * Builds item-list queries for the version 2 API and sends them through the base request pipeline.
 * One method runs a paged search on a reference substring, optionally ordered by name, and the
 * other filters by a reference query parameter.
 */
using Microsoft.Extensions.Options;
using Surpass.Api.Version2.ItemLists;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Surpass.Api.Version2;

internal class ItemListApi : ApiBase, IItemListApi
{
    public ItemListApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter)
    { }

    public Task<ApiV2Response<ItemListReference>> GetAllAsync(GetAllItemListFilter filter, CancellationToken cancellationToken)
    {
        // Single quotes are doubled so they stay inside the quoted filter literal, so O'Neil
        // becomes 'O''Neil' before URL encoding.
        var reference = HttpUtility.UrlEncode($"'{filter.ReferenceContains?.Replace("'", "''")}'");
        var query = $"$top={filter.Top}&$skip={filter.Skip}&$filter=contains(reference,{reference})" +
            $"{(filter.OrderByName ? "&$orderby=name" : string.Empty)}";
        return RequestAsync<ItemListReference>(x => x.GetAsync($"ItemList?{query}", cancellationToken), cancellationToken);
    }

    public Task<ApiV2Response<ItemList>> GetAsync(string reference, CancellationToken cancellationToken)
    {
        // The collection from an empty string URL-encodes its values when turned into a string.
        var query = HttpUtility.ParseQueryString(string.Empty);
        query["reference"] = reference;
        return RequestAsync<ItemList>(x => x.GetAsync($"ItemList?{query}", cancellationToken), cancellationToken);
    }
}
