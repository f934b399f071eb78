using Surpass.Api.Oapi;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Surpass.Api;

/// <summary>
/// Surpass OAPI.
/// </summary>
public class SurpassOapi : ISurpassOapi
{
    /// <summary>
    /// Creates the Surpass OAPI instance.
    /// </summary>
    /// <param name="clientFactory">HTTP client factory.</param>
    /// <param name="rateLimiter">Requests rate limiter.</param>
    public SurpassOapi(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
    {
        // Both sub-APIs get the same factory and rate limiter, so their calls are paced together.
        Items = new ItemApi(clientFactory, rateLimiter);
        TagGroups = new TagGroupApi(clientFactory, rateLimiter);
    }

    /// <summary>
    /// Items.
    /// </summary>
    public IItemApi Items { get; }

    /// <summary>
    /// Tag groups.
    /// </summary>
    public ITagGroupApi TagGroups { get; }
}

internal static class QueryHelper
{
    /// <summary>
    /// Names and values are URL-encoded separately, and an empty sequence yields an empty string.
    /// </summary>
    public static string ToQueryString(this IEnumerable<(string Name, string Value)> parameters) =>
        string.Join("&", parameters.Select(p => $"{HttpUtility.UrlEncode(p.Name)}={HttpUtility.UrlEncode(p.Value)}"));
}
