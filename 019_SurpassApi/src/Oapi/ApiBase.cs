using System.Net.Http;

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
        var c = _clientFactory.Create();

        // The limiter slot covers the request and the success check, and it is released before
        // callers read the body.
        using (await _rateLimiter.EnterAsync(cancellationToken).ConfigureAwait(false))
        {
            var response = await requestAsync(c).ConfigureAwait(false);
            await response.EnsureIsApiResponseSuccessfulAsync().ConfigureAwait(false);

            return response;
        }
    }
}
