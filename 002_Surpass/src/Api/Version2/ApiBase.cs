/*
 * Sends v2 API requests one at a time through a rate-limiter lock, each on a newly created client,
 * and turns the response into a parsed ApiV2Response<T> or an exception. Derived API classes pass
 * a delegate that issues the request on that client. The lock, client and response stay in scope
 * until the method returns and are then disposed. A 400 with a problem+json body becomes a
 * BadRequestException carrying the server's errors. A 401 or any other non-success status becomes
 * an ApiException.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;

namespace Surpass.Api.Version2;

internal abstract class ApiBase
{
    private readonly ISurpassHttpClientFactory _clientFactory;
    private readonly ISurpassApiRateLimiter _rateLimiter;

    protected ApiBase(
        ISurpassHttpClientFactory clientFactory,
        ISurpassApiRateLimiter rateLimiter
    )
    {
        _clientFactory = clientFactory;
        _rateLimiter = rateLimiter;
    }

    [MustUseReturnValue]
    protected async Task<ApiV2Response<T>> RequestAsync<T>(
        Func<HttpClient, Task<HttpResponseMessage>> requestAsync,
        CancellationToken cancellationToken = default
    )
    {
        // The lock is taken before the client is created and is held until the method returns, so
        // client creation, the request and reading the body all happen inside one rate-limited
        // slot.
        using var rateLimiterLock = await _rateLimiter.GetLockAsync();
        using var client = await _clientFactory.CreateApiClientAsync();
        using var response = await requestAsync(client);

        // 401 and 400 get specific exceptions here; any other non-success status is rejected
        // before body parsing.
        switch (response.StatusCode)
        {
            // 401
            case HttpStatusCode.Unauthorized:
                var e = new UnauthorizedAccessException(
                    "Unable to get an access token during api client creation."
                );
                throw new ApiException(e, "OAuth failure");
            // 400
            case HttpStatusCode.BadRequest:
                var requestException = new HttpRequestException(
                    "The API rejected the request.",
                    null,
                    response.StatusCode
                );
                // Only an application/problem+json response has its body read for errors; any
                // other or missing content type gives an ApiException without touching the body.
                var badRequestException = response.Content.Headers.ContentType?.MediaType switch
                {
                    "application/problem+json" => await CreateBadRequestExceptionAsync(requestException, response),
                    _ => new ApiException(requestException, "Unable to parse ProblemDetails")
                };

                throw badRequestException;
        }

        if (!response.IsSuccessStatusCode)
            throw new ApiException(
                new HttpRequestException(
                    "The API returned an error status.",
                    null,
                    response.StatusCode
                ),
                "API request failed"
            );

        // The token here only governs reading the body; cancelling the request itself depends on
        // the delegate passing the same token to its HttpClient call.
        var content = await response.Content.ReadFromJsonAsync<ApiV2Response<T>>(
            cancellationToken
        );

        // A body consisting of the JSON literal null deserializes to null and ends here as an
        // ApiException.
        if (content == null)
            throw new ApiException("API did not return a response.");

        return content;
    }

    /// <summary>
    /// Reads the 400 body as BadRequestResponse and copies its Errors into a BadRequestException
    /// that wraps the HttpRequestException built by the caller.
    /// </summary>
    private static async Task<Exception> CreateBadRequestExceptionAsync(
        HttpRequestException sourceException,
        HttpResponseMessage response
    )
    {
        var parsedBadRequest = await response.Content.ReadFromJsonAsync<BadRequestResponse>().ConfigureAwait(false);
        var errors = parsedBadRequest!.Errors;

        return new BadRequestException(sourceException, errors.ToArray());
    }
}
