/*
 * Builds a new SDK client from the current credentials and applies the configured user agent if
 * one is set. It returns the client wrapped in the adapter, so callers can also reach the extended
 * item list endpoint. Each Create call builds a fresh client and throws AuthorizationException
 * when no credentials are available.
 */
using Microsoft.Extensions.Options;
using Surpass.Api;
using SurpassApiSdk;
using SurpassApiSdk.Exceptions;
using SurpassApiSdk.Interfaces;

namespace Surpass.Common.SurpassApi;

public class PrimarySurpassApiClientFactory : IPrimarySurpassApiClientFactory
{
    private readonly ISurpassApiCredentialsProvider _credentials;
    private readonly SurpassApiOptions _options;

    public PrimarySurpassApiClientFactory(ISurpassApiCredentialsProvider credentials, IOptions<SurpassApiOptions> options)
    {
        _credentials = credentials;
        // The options value is read once here, so every client this factory creates uses these
        // settings.
        _options = options.Value;
    }

    public ISurpassApiClient Create()
    {
        if (_credentials.Credentials is null)
        {
            throw new AuthorizationException("Credentials are missing.");
        }

        var (baseApiUrl, apiKey, apiSecret) = _credentials.Credentials;
        var client = new SurpassApiClient(baseApiUrl, apiKey, apiSecret);
        // Without a configured user agent, the SDK's own user agent values are left as they are.
        if (_options.UserAgent is not null)
        {
            client.UserAgent.ProductName = _options.UserAgent.ProductName;
            client.UserAgent.ProductVersion = _options.UserAgent.ProductVersion;
        }

        return new SurpassApiClientAdapter(client);
    }
}
