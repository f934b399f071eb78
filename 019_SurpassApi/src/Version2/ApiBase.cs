/*
 * Provides the request pipeline shared by the version 2 API classes. Each call gets a client
 * rooted at api/v2/, waits on the injected rate limiter, runs the subclass's request delegate and
 * reads a successful body into ApiV2Response. A 400 response becomes a BadRequestException
 * carrying the server's error list, and other request failures pass through unchanged.
 */
using Microsoft.Extensions.Options;
using Surpass.Api.Abstractions;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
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
        CancellationToken cancellationToken = default)
    {
        // With SurpassHttpClientFactory, a missing authorization context throws here, before the
        // rate limiter is waited on.
        using var client = _clientFactory.CreateClient("api/v2/");
        // The wait comes before the delegate runs, so every send is paced by the limiter.
        await _rateLimiter.WaitAsync(cancellationToken).ConfigureAwait(false);
        
        using var response = await requestAsync(client).ConfigureAwait(false);
        try
        {
            return await response.EnsureSuccessStatusCodeAsync<ApiV2Response<T>>().ConfigureAwait(false);
        }
        catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.BadRequest)
        {
            // The response is not yet disposed at this point, so its body can still be read for
            // the error details.
            throw await CreateBadRequestExceptionAsync(ex, response).ConfigureAwait(false);
        }
    }
    
    private static async Task<Exception> CreateBadRequestExceptionAsync(
        HttpRequestException sourceException,
        HttpResponseMessage response)
    {
        // If the body has no Errors property, the BadRequestResponse default gives an empty array,
        // so the exception carries no errors.
        var errors = (await response.Content.ReadFromJsonAsync<BadRequestResponse>().ConfigureAwait(false))!
            .Errors;
        return new BadRequestException(sourceException, errors.ToArray());
    }
}
