/*
 * Base for the Oapi endpoint classes. Each request gets a client named "oapi/", waits on the
 * shared rate limiter, and runs the caller's request delegate. Its response is then checked before
 * it is handed back with the body still unread.
 */
using System.Net.Http;
using Surpass.Api.Abstractions;

namespace Surpass.Api.Oapi;

internal abstract class ApiBase
{
    private readonly ISurpassHttpClientFactory _clientFactory;
    private readonly ISurpassApiRateLimiter _rateLimiter;

    protected ApiBase(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
    {
        _clientFactory = clientFactory;
        _rateLimiter = rateLimiter;
    }

    protected async Task<HttpResponseMessage> RequestAsync(
        Func<HttpClient, Task<HttpResponseMessage>> requestAsync,
        CancellationToken cancellationToken)
    {
        var c = _clientFactory.CreateClient("oapi/");

        // The request waits for its turn at the rate limiter; the success check runs before callers
        // read the body.
        await _rateLimiter.WaitAsync(cancellationToken).ConfigureAwait(false);
        {
            // Subclasses supply only the relative path and query. The client they receive is the
            // one created above.
            var response = await requestAsync(c).ConfigureAwait(false);
            await response.EnsureIsApiResponseSuccessfulAsync().ConfigureAwait(false);

            return response;
        }
    }
}
