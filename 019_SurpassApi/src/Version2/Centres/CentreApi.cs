/*
 * Pages through centres as IdReference values, ordered by reference so that skip and take page
 * over a fixed order.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Api.Version2.Centres;

internal class CentreApi(
    ISurpassHttpClientFactory clientFactory,
    ISurpassApiRateLimiter rateLimiter) :
    ApiBase(clientFactory, rateLimiter),
    ICentreApi
{
    public Task<ApiV2Response<IdReference>> GetAsync(int skip, int take, CancellationToken ct)
    {
        var query = QueryHelper.ToQueryString([
            ("$top", $"{take}"),
            ("$skip", $"{skip}"),
            ("$orderby", "reference")
        ]);

        return RequestAsync<IdReference>(x => x.GetAsync($"Centre?{query}", ct), ct);
    }
}
