/*
 * Checks that the version 2 API can be reached by asking it for one subject, and returns that
 * response's server time zone wrapped in SurpassApiServerSettings.
 */
using Surpass.Api;

namespace Surpass.Publisher.Features.Login._Internals;

public class SurpassApiAccess : ISurpassApiAccess
{
    private readonly ISurpassApiVersion2 _surpassApi;

    public SurpassApiAccess(ISurpassApiVersion2 surpassApi)
    {
        _surpassApi = surpassApi;
    }

    public async Task<SurpassApiServerSettings> CheckAccessAsync()
    {
        // Just do dumb request to check apis access
        var checkResponse = await _surpassApi.Subjects.GetAsync(0, 1).ConfigureAwait(false);

        return new SurpassApiServerSettings(checkResponse.ServerTimeZone);
    }
}
