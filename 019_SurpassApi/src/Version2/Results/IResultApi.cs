/*
 * Pages through results that match a filter, returned as id references.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2.Results;

public interface IResultApi
{
    Task<ApiV2Response<IdReference>> GetAsync(ResultFilter filter,
        int skip, int take, CancellationToken ct);
}
