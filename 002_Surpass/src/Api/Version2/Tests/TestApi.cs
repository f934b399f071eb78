/*
 * Lists tests, optionally limited to one subject, and lists the test forms of a single test. Both
 * are paged with skip and take and sent through ApiBase.RequestAsync. Their query strings are
 * built by QueryHelper.ToQueryString from key/value pairs.
 */
namespace Surpass.Api.Version2.Tests;

internal class TestApi : ApiBase, ITestApi
{
    public TestApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter) { }

    public Task<ApiV2Response<IdReference>> GetAsync(TestFilter filter, int skip, int take, CancellationToken ct)
    {
        // take maps to $top and skip to $skip, even though the parameters are declared in the
        // order skip, take.
        var parameters = new List<(string key, string value)> { ("$top", $"{take}"), ("$skip", $"{skip}") };

        if (filter.SubjectId.HasValue)
            parameters.Add(("$filter", $"subject/id eq {filter.SubjectId}"));

        var query = QueryHelper.ToQueryString(parameters);

        return RequestAsync<IdReference>(x => x.GetAsync($"Test?{query}", ct), ct);
    }

    public Task<ApiV2Response<IdReference>> GetTestFormsAsync(long testId, int skip, int take, CancellationToken ct)
    {
        var parameters = new (string key, string value)[] { ("$top", $"{take}"), ("$skip", $"{skip}") };

        var query = QueryHelper.ToQueryString(parameters);

        return RequestAsync<IdReference>(x => x.GetAsync($"Test/{testId}/TestForms?{query}", ct), ct);
    }
}
