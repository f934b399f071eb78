using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Extensions.Options;

namespace Surpass.Api;

/// <summary>
/// Surpass API HTTP client factory.
/// </summary>
public class SurpassHttpClientFactory : ISurpassHttpClientFactory
{
    private readonly IHttpClientFactory _defaultFactory;
    private readonly IAuthorizationContextProvider _authorization;
    private readonly UserAgent? _userAgent;

    /// <summary>
    /// Creates the Surpass API HTTP client factory instance.
    /// </summary>
    /// <param name="defaultFactory">Default HTTP client factory.</param>
    /// <param name="authorization">Authorization context provider.</param>
    /// <param name="options">Configuration options.</param>
    public SurpassHttpClientFactory(
        IHttpClientFactory defaultFactory,
        IAuthorizationContextProvider authorization,
        IOptions<SurpassApiOptions> options)
    {
        _defaultFactory = defaultFactory;
        _authorization = authorization;
        _userAgent = options.Value.UserAgent;
    }

    /// <summary>
    /// Creates the Surpass API HTTP client.
    /// </summary>
    /// <param name="relativeUrl">Relative URL.</param>
    /// <returns>Surpass API HTTP client.</returns>
    public HttpClient CreateClient(string? relativeUrl = null)
    {
        // Without a login context no client is built, so the caller gets
        // UnauthorizedAccessException before any request is sent.
        var context = _authorization.Context ?? throw new UnauthorizedAccessException();
        var client = _defaultFactory.CreateClient();
        // The relative URL is resolved against SurpassUrl by standard URI rules, so a base without
        // a trailing slash loses its last path segment.
        client.BaseAddress = new Uri(context.SurpassUrl, relativeUrl);
        // The credentials are read from the current context each time, so a client created after a
        // login change carries the new header.
        client.DefaultRequestHeaders.Authorization = context.BasicAuthorizationHeader;
        // The User-Agent header is added only when the options configure one.
        if (_userAgent != null)
        {
            var productValue = new ProductInfoHeaderValue(_userAgent.ProductName, _userAgent.ProductVersion);
            client.DefaultRequestHeaders.UserAgent.Add(productValue);
        }
        return client;
    }
}
