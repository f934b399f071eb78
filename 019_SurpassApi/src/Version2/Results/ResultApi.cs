/*
 * Builds a paged GET request for results, turning an optional filter into an OData-style query
 * string and handing the relative path to the request helper inherited from ApiBase.
 */
using Surpass.Api.Version2.Results;

namespace Surpass.Api.Version2.Results;

internal class ResultApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
    : ApiBase(clientFactory, rateLimiter),
        IResultApi
{
    public Task<ApiV2Response<IdReference>> GetAsync(
        ResultFilter filter,
        int skip,
        int take,
        CancellationToken ct
    )
    {
        List<(string name, string value)> systemQueryOptions =
        [
            ("$top", $"{take}"),
            ("$skip", $"{skip}"),
        ];
        // Each criterion present adds one clause, and dates are written as yyyy-MM-dd; for
        // example, TestFormId 7 with only SubmittedDateTo set gives "testForm/id eq 7 and
        // submittedDate le <date>". Both date bounds are inclusive.
        List<string> filters = new(3);
        if (filter.TestFormId.HasValue)
        {
            filters.Add($"testForm/id eq {filter.TestFormId}");
        }
        if (filter.SubmittedDateFrom.HasValue)
        {
            filters.Add($"submittedDate ge {filter.SubmittedDateFrom.Value:yyyy-MM-dd}");
        }
        if (filter.SubmittedDateTo.HasValue)
        {
            filters.Add($"submittedDate le {filter.SubmittedDateTo.Value:yyyy-MM-dd}");
        }

        // $filter is added only when some clause exists, so an all-null filter sends just $top and
        // $skip.
        if (filters.Any())
        {
            systemQueryOptions.Add(("$filter", string.Join(" and ", filters)));
        }

        var query = QueryHelper.ToQueryString(systemQueryOptions);

        return RequestAsync<IdReference>(x => x.GetAsync($"Result?{query}", ct), ct);
    }
}
