/*
 * Gives derived API classes one request path: take a client from the factory, wait on the rate
 * limiter, run the caller's request, and parse an OK body as ApiV2Response<T>. Other failing
 * statuses surface as HttpRequestException, and a 400 is rewrapped as BadRequestException holding
 * the errors from the body.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Api.Version2;

internal abstract class ApiBase
{
    private readonly ISurpassHttpClientFactory _clientFactory;
    private readonly ISurpassApiRateLimiter _rateLimiter;

    protected ApiBase(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
    {
        _clientFactory = clientFactory;
        _rateLimiter = rateLimiter;
    }

    protected async Task<ApiV2Response<T>> RequestAsync<T>(
        Func<HttpClient, Task<HttpResponseMessage>> requestAsync,
        CancellationToken cancellationToken = default
    )
    {
        var client = _clientFactory.GetClient();
        HttpResponseMessage? response = null;

        try
        {
            // Awaited before the caller's delegate runs, so each request made here passes the
            // limiter first.
            await (_rateLimiter.RatedAsync(client, cancellationToken).ConfigureAwait(false));

            response = await (requestAsync(client).ConfigureAwait(false));

            switch (response.StatusCode)
            {
                case System.Net.HttpStatusCode.OK:
                    // Only the OK branch disposes the response, so on a failing status the catch
                    // block can still read its body.
                    using (response)
                    {
                        return await (
                            response.Content.ReadFromJsonAsync<ApiV2Response<T>>(cancellationToken: cancellationToken)
                                .ConfigureAwait(false)
                        );
                    }
                default:
                    break;
            }

            // A success code other than 200, such as 204, passes this check and reaches the
            // generic exception below.
            response.EnsureSuccessStatusCode();

            throw new System.Exception("Unexpected http response status");
        }
        catch (HttpRequestException httpRequestException)
        {
            // Only 400 is mapped; any other status, or none, rethrows the original exception.
            Exception knowException = httpRequestException.StatusCode switch
            {
                System.Net.HttpStatusCode.BadRequest => await (
                    CreateBadRequestExceptionAsync(httpRequestException, response!)
                        .ConfigureAwait(false)
                ),
                _ => httpRequestException,
            };

            throw knowException;
        }
    }

    private static async Task<Exception> CreateBadRequestExceptionAsync(
        HttpRequestException sourceException,
        HttpResponseMessage response
    )
    {
        // The 400 body is read as BadRequestResponse.
        var errors = (await response.Content.ReadFromJsonAsync<BadRequestResponse>().ConfigureAwait(false))!.Errors;

        return new BadRequestException(sourceException, errors.ToArray());
    }
}
