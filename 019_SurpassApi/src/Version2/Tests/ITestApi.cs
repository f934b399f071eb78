/*
 * Pages through tests that match a filter, and through the forms of one test.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2.Tests;

public interface ITestApi
{
    Task<ApiV2Response<IdReference>> GetAsync(TestFilter filter,
        int skip, int take, CancellationToken ct);

    /// <summary>
    /// Pages forms by skip and take, just as GetAsync pages tests.
    /// </summary>
    Task<ApiV2Response<IdReference>> GetTestFormsAsync(long testId,
        int skip, int take, CancellationToken ct);
}
