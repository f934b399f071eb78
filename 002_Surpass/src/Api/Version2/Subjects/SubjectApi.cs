/*
 * Reads subjects from the Subject endpoint, either as a paged list or by id, both through
 * ApiBase.RequestAsync.
 */
using JetBrains.Annotations;

namespace Surpass.Api.Version2.Subjects;

internal class SubjectApi : ApiBase, ISubjectApi
{
    public SubjectApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter) { }

    [MustUseReturnValue]
    public Task<ApiV2Response<SubjectReference>> GetAsync(GetSubjectsQueryParams filter, CancellationToken cancellationToken)
    {
        // The enum member's name is lowercased for $orderby; when OrderBy is null the parameter is
        // left off entirely, so the defaults give $top=40&$skip=0.
        var orderByString = filter.OrderBy?.ToString().ToLowerInvariant();
        var query =
            $"$top={filter.Take}&$skip={filter.Skip}{(!string.IsNullOrEmpty(orderByString) ? "&$orderby=" + orderByString : string.Empty)}";

        return RequestAsync<SubjectReference>((x) => x.GetAsync($"Subject?{query}", cancellationToken), cancellationToken);
    }

    [MustUseReturnValue]
    public Task<ApiV2Response<SubjectReference>> GetAsync(int id, CancellationToken cancellationToken)
    {
        // A single subject still comes back inside the ApiV2Response envelope, in its Response
        // array.
        return RequestAsync<SubjectReference>((x) => x.GetAsync($"Subject/{id}", cancellationToken), cancellationToken);
    }
}
