/*
 * Fetches one subject by its numeric ID through the shared base request pipeline.
 */
using Microsoft.Extensions.Options;
using Surpass.Api.Version2.Subjects;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Api.Version2;

internal class SubjectApi : ApiBase, ISubjectApi
{
    public SubjectApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        : base(clientFactory, rateLimiter)
    { }

    public Task<ApiV2Response<SubjectReference>> GetAsync(int id, CancellationToken cancellationToken)
    {
        // The ID goes into the path, so ID 42 is requested at Subject/42 under api/v2/.
        return RequestAsync<SubjectReference>(x => x.GetAsync($"Subject/{id}", cancellationToken), cancellationToken);
    }
}
