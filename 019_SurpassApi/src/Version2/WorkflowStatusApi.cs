/*
 * Reads workflow statuses by handing the base request helper a GET on the WorkflowStatus path.
 */
using Surpass.Api.Version2.WorkflowStatuses;

namespace Surpass.Api.Version2;

/// <summary>
/// Both dependencies go straight to ApiBase; no state is kept here.
/// </summary>
internal class WorkflowStatusApi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter) : ApiBase(clientFactory, rateLimiter), IWorkflowStatusApi
{
    public Task<ApiV2Response<WorkflowStatus>> GetAsync(CancellationToken cancellationToken)
        => RequestAsync<WorkflowStatus>(s => s.GetAsync("WorkflowStatus"), cancellationToken);
}
