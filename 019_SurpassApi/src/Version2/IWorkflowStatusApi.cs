/*
 * Retrieves workflow statuses; the call takes no filter or paging arguments.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2;

public interface IWorkflowStatusApi
{
    Task<ApiV2Response<WorkflowStatuses.WorkflowStatus>> GetAsync(
        CancellationToken cancellationToken);
}
