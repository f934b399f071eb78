/*
 * Probes the Surpass v2 API by requesting subjects with default query parameters. It turns the
 * server time zone from that response into server settings; request failures propagate to the
 * caller.
 */
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.Subjects;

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
        var apiResponse = await _surpassApi.Subjects
                                           .GetAsync(new GetSubjectsQueryParams())
                                           .ConfigureAwait(false);
        return new SurpassApiServerSettings(apiResponse.ServerTimeZone);
    }
}
