/*
 * Checks access to the Surpass API by making one workflow-status request through the injected
 * version 2 API, then wraps the server time zone from that response as settings.
 */
using System.Threading.Tasks;
using Surpass.Api;
using Surpass.Api.Version2.WorkflowStatuses;

namespace Surpass.Publisher.App.UI.LoginView;

public class SurpassApiAccess : ISurpassApiAccess
{
    private readonly ISurpassApiVersion2 _surpassApi;

    public SurpassApiAccess(ISurpassApiVersion2 surpassApi)
    {
        _surpassApi = surpassApi;
    }

    public async Task<SurpassApiServerSettings> CheckAccessAsync()
    {
        var status = await _surpassApi.WorkflowStatuses.GetAsync().ConfigureAwait(false);
        return new SurpassApiServerSettings(status.ServerTimeZone);
    }
}
