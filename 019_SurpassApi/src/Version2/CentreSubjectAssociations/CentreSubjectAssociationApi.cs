/*
 * Pages through centre–subject associations, optionally limited to one centre, using the $top,
 * $skip and $orderby query options.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Api.Version2.CentreSubjectAssociations;

internal class CentreSubjectAssociationApi(
    ISurpassHttpClientFactory clientFactory,
    ISurpassApiRateLimiter rateLimiter) :
    ApiBase(clientFactory, rateLimiter),
    ICentreSubjectAssociationApi
{
    public Task<ApiV2Response<CentreSubjectAssociation>> GetAsync(
        CentreSubjectAssociationFilter filter,
        int skip,
        int take,
        CancellationToken ct)
    {
        // Ordering by subject reference gives skip and take a fixed order to page over.
        var queryParameters = new List<(string, string)> {
            ("$top", $"{take}"),
            ("$skip", $"{skip}"),
            ("$orderby", "subject/reference")
        };

        if (filter.CentreId.HasValue)
        {
            // Only added when a centre is given; a CentreId of 42 gives the filter "centre/id eq
            // 42".
            queryParameters.Add(("$filter", $"centre/id eq {filter.CentreId}"));
        }

        var query = QueryHelper.ToQueryString(queryParameters);
        return RequestAsync<CentreSubjectAssociation>(x => x.GetAsync($"CentreSubjectAssociation?{query}", ct), ct);
    }
}
