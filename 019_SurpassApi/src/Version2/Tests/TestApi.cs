/*
 * Issues paged GET requests for tests and for the forms of one test, building $top/$skip query
 * strings and passing each relative path to ApiBase's request helper.
 */
using Surpass.Api.Version2.Tests;

namespace Surpass.Api.Version2.Tests;

/// <summary>
/// A null SubjectId leaves the test query unfiltered.
/// </summary>
public record TestFilter(long? SubjectId);

internal class TestApi : ApiBase, ITestApi
{
    public TestApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter) { }

    public Task<ApiV2Response<IdReference>> GetAsync(
        TestFilter filter,
        int skip,
        int take,
        CancellationToken ct
    )
    {
        var parameters = new List<(string name, string value)>
        {
            ("$top", $"{take}"),
            ("$skip", $"{skip}"),
        };

        // With SubjectId 12 the query gains $filter "subject/id eq 12"; otherwise only paging is
        // sent.
        if (filter.SubjectId.HasValue)
        {
            parameters.Add(("$filter", $"subject/id eq {filter.SubjectId}"));
        }

        var query = QueryHelper.ToQueryString(parameters);

        return RequestAsync<IdReference>(x => x.GetAsync($"Test?{query}", ct), ct);
    }

    public Task<ApiV2Response<IdReference>> GetTestFormsAsync(
        long testId,
        int skip,
        int take,
        CancellationToken ct
    )
    {
        // Forms are addressed under the test's own path, so no $filter is needed; take and skip
        // map straight to $top and $skip.
        var query = QueryHelper.ToQueryString([("$top", $"{take}"), ("$skip", $"{skip}")]);

        return RequestAsync<IdReference>(x => x.GetAsync($"Test/{testId}/TestForms?{query}", ct), ct);
    }
}
