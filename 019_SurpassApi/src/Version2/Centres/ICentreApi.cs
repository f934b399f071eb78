/*
 * Lists centres one page at a time as id references.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2.Centres;

public interface ICentreApi
{
    Task<ApiV2Response<IdReference>> GetAsync(int skip, int take,
        CancellationToken ct);
}
