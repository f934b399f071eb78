/*
 * Calls the Surpass open API over HTTP to read tag groups, items and item versions and to write
 * item tags. Every request passes through GetAsync or PutAsync, which first wait on the shared
 * rate limiter and then send through one HttpClient built on first use with the base address,
 * Basic credentials and optional user agent. Item and item-version reads check an in-memory cache
 * keyed by the prefixed request URI and store new results for a 30-second sliding window.
 * Credentials must be set on the provider before the first request, because the client is built
 * once per instance and keeps them.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Surpass.Api;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.Exceptions;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;

namespace Surpass.Common.SurpassApi;

public class ExtendedSurpassApi : IExtendedSurpassApi
{
    private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);
    /// <summary>
    /// Sliding expiration: each cache hit restarts the 30-second timer, so an entry is dropped only
    /// after 30 seconds without being read.
    /// </summary>
    private readonly MemoryCacheEntryOptions _cacheOptions = new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(30));
    readonly IMemoryCache _cache;
    private readonly IHttpClientFactory _httpClientFactory;
    readonly ISurpassApiCredentialsProvider _credentials;
    readonly ISurpassApiRateLimiter _rateLimiter;

    /// <summary>
    /// Left null until the Client property first runs CreateClient.
    /// </summary>
    private HttpClient _client = null!;
    readonly UserAgent? _userAgent;

    public ExtendedSurpassApi(IHttpClientFactory httpClientFactory, ISurpassApiCredentialsProvider credentials, IMemoryCache cache, ISurpassApiRateLimiter rateLimiter, IOptions<SurpassApiOptions> options)
    {
        _httpClientFactory = httpClientFactory;
        _cache = cache;
        _credentials = credentials;
        _rateLimiter = rateLimiter;
        _userAgent = options.Value.UserAgent;
    }

    /// <summary>
    /// Not cached, so every call waits on the rate limiter and hits the API; an empty result set
    /// gives an empty array rather than null.
    /// </summary>
    public async ValueTask<IEnumerable<TagGroupOapiResource>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken)
    {
        var requestUri = "TagGroup?Filter=subject.reference = " + subjectReference;
        var responceContent = await GetAsync(requestUri, cancellationToken);

        var responceSetResult = await responceContent.ReadFromJsonAsync<OapiResultsResponse<TagGroupOapiResource>>(cancellationToken);
        return responceSetResult.Results;
    }

    public ValueTask<ItemOapiResource?> GetItemAsync(long itemId, CancellationToken cancellationToken)
        => GetItemInternalAsync(itemId, null, cancellationToken);

    public ValueTask<ItemOapiResource?> GetItemAsync(long itemId, int version, CancellationToken cancellationToken)
        => GetItemInternalAsync(itemId, version, cancellationToken);

    public async ValueTask<string?> GetItemVersionAsync(long itemId, CancellationToken cancellationToken)
    {
        // A collection from ParseQueryString escapes keys and values when turned into text, so the
        // spaces and equals signs in the filter arrive encoded in the query string.
        var query = HttpUtility.ParseQueryString(string.Empty);
        query["Filter"] = $"Id == {itemId}";
        query["FieldsNames"] = "Version";

        var responce = await GetUsingCacheAsync<OapiResultsResponse<ItemVersionOapiResource>>($"Item?{query}", cancellationToken);
        // SingleOrDefault throws if the filter matches more than one item; no match or a missing
        // Version both end in NotFoundException below.
        var item = responce.Results.SingleOrDefault();

        if (item?.Version is null)
            throw new NotFoundException($"Item with id={itemId} not found");

        return item.Version;
    }

    /// <summary>
    /// A 400 response is read as a list of API errors and returned, so validation failures don't
    /// throw; other non-success codes throw; success returns an empty list.
    /// </summary>
    public async ValueTask<IEnumerable<OapiException>> PutItemTagsAsync(long id, PutItemTagGroupsOapiResource putTagsModel, CancellationToken cancellationToken)
    {
        var requestUri = $"ItemMetadata/ItemTags/{id}";
        var response = await PutJsonAsync(requestUri, putTagsModel, cancellationToken);
        if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
        {
            var respModel = await response.Content.ReadFromJsonAsync<OapiResponse<List<OapiException>>>(cancellationToken);
            return respModel!.Response!;
        }

        response.EnsureSuccessStatusCode();

        return Array.Empty<OapiException>();
    }

    /// <summary>
    /// The version is part of the URL and so of the cache key, so each version and the latest item
    /// are cached as separate entries.
    /// </summary>
    private async ValueTask<ItemOapiResource?> GetItemInternalAsync(long itemId, int? version, CancellationToken cancellationToken)
    {
        string requestUrl = version.HasValue ? $"Item/{itemId}?version={version}" : $"Item/{itemId}";

        if (TryGetCache(requestUrl, out ItemOapiResource? item))
            return item;

        item = await ReadGetItemContentAsync(await GetAsync(requestUrl, cancellationToken), cancellationToken);

        SetCache(requestUrl, item);

        return item;
    }

    private HttpClient Client => _client ??= CreateClient();

    /// <summary>
    /// Reads the body twice: once as the base item to learn its Type, then again as the matching
    /// subtype, so the returned object carries the type-specific fields.
    /// </summary>
    private static async ValueTask<ItemOapiResource> ReadGetItemContentAsync(HttpContent content, CancellationToken cancellationToken)
    {
        async Task<TESR> ReadJsonOptions<TESR>(HttpContent content) where TESR : new()
        {
            var stream = await content.ReadAsStreamAsync(cancellationToken);
            // Rewinds the buffered stream so the second read starts from the beginning instead of
            // where the first read stopped.
            stream.Seek(0, SeekOrigin.Begin);

            var value = JsonSerializer.Deserialize<OapiResponse<TESR>>(
                stream,
                new JsonSerializerOptions(JsonSerializerDefaults.Web)
                {
                    Converters = { new JsonStringEnumConverter() }
                }
                );

            return value!.Response!;
        }

        // Buffering the body is what lets it be read a second time below.
        await content.LoadIntoBufferAsync();

        var item = await ReadJsonOptions<ItemOapiResource>(content);

        // The four choice question types become OptionsChoiceQuestionOapiResource, ItemSet becomes
        // ItemSetOapiResource, and any other type keeps the base read.
        return item.Type switch
        {
            ItemTypeKey.OptionsChoiceQuestion or
            ItemTypeKey.MultipleChoiceQuestion or
            ItemTypeKey.MultipleResponseQuestion or
            ItemTypeKey.EitherOrQuestion =>
                await ReadJsonOptions<OptionsChoiceQuestionOapiResource>(content),

            ItemTypeKey.ItemSet =>
                await ReadJsonOptions<ItemSetOapiResource>(content),

            _ =>
                item
        };
    }

    /// <summary>
    /// On a cache miss it fetches and deserializes the response, and a JSON null throws instead of
    /// being cached.
    /// </summary>
    private async ValueTask<T?> GetUsingCacheAsync<T>(string requestUri, CancellationToken cancellationToken)
        where T : class
    {
        if (!TryGetCache(requestUri, out T? item))
        {
            var httpContent = await GetAsync(requestUri, cancellationToken);

            item = await httpContent.ReadFromJsonAsync<T>(cancellationToken)
                ?? throw new InvalidOperationException($"Empty or invalid JSON response for '{requestUri}'");

            SetCache(requestUri, item);
        }

        return item;
    }

    private async Task<HttpContent> GetAsync(string requestUri, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        await _rateLimiter.WaitAsync(cancellationToken);

        // Checked again after the limiter wait, so a cancellation during that wait stops the
        // request before it is sent.
        cancellationToken.ThrowIfCancellationRequested();

        var response = await Client.GetAsync(requestUri, cancellationToken);
        // Any non-2xx status throws here, so callers only ever receive content from a successful
        // response.
        response.EnsureSuccessStatusCode();
        return response.Content;
    }

    async Task<HttpResponseMessage> PutJsonAsync<TRequest>(string requestUri, TRequest payload, CancellationToken cancellationToken)
    {
        // Web defaults serialize property names in camelCase.
        var json = JsonSerializer.Serialize(payload, _jsonOptions);

        // The content is disposed only after the awaited put has finished.
        using var content = new StringContent(json, Encoding.UTF8, "application/json");
        return await PutAsync(requestUri, content, cancellationToken);
    }

    /// <summary>
    /// Does not check the status code; PutItemTagsAsync handles it.
    /// </summary>
    private async Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();

        await _rateLimiter.WaitAsync(cancellationToken);

        return await Client.PutAsync(requestUri, content, cancellationToken);
    }

    private HttpClient CreateClient()
    {
        if (_credentials.Credentials is null)
            throw new AuthorizationException("Credentials are missing.");

        var client = _httpClientFactory.CreateClient();
        // Relative resolution: a SurpassUrl ending in a slash gets oapi/ appended, while without
        // the trailing slash its last path segment is replaced by oapi/; request paths such as
        // Item/5 then resolve under oapi/.
        client.BaseAddress = new Uri(new(_credentials.Credentials.SurpassUrl), "oapi/");
        client.DefaultRequestHeaders.Authorization = BasicAuthenticationHeader.Create(_credentials.Credentials);

        if (_userAgent is not null)
        {
            var productHeader = new ProductInfoHeaderValue(_userAgent.ProductName, _userAgent.ProductVersion);
            client.DefaultRequestHeaders.UserAgent.Add(productHeader);
        }

        return client;
    }

    private bool TryGetCache<T>(string requestUri, [NotNullWhen(true)] out T? value)
        where T : class
    {
        string cacheKey = BuildCacheKey(requestUri);
        return _cache.TryGetValue(cacheKey, out value);
    }

    private void SetCache<T>(string requestUri, T value)
        where T : class
    {
        string cacheKey = BuildCacheKey(requestUri);
        _cache.Set(cacheKey, value, _cacheOptions);
    }

    /// <summary>
    /// The prefix keeps these entries apart from anything else stored in the shared IMemoryCache.
    /// </summary>
    private static string BuildCacheKey(string requestUri)
        => $"ExtendedSurpassApi_{requestUri}";
}

public record AnswerOptionOapiResource
{
    public string? Label { get; init; }

    public StemComponentOapiResource[] AnswerColumns { get; init; } = Array.Empty<StemComponentOapiResource>();

    public bool Correct { get; init; }
}

public class OapiException
{
    public int ErrorCode { get; init; }

    public string Description { get; init; } = string.Empty;
}

public class OapiResponse<T>
    where T : new()
{
    /// <summary>
    /// Defaults to a new T, so a body with no Response field still yields a non-null value.
    /// </summary>
    public T Response { get; init; } = new T();
}

public class OapiResultsResponse<T>
    where T : new()
{
    /// <summary>
    /// Defaults to an empty array when the JSON has no Results field.
    /// </summary>
    public T[] Results { get; init; } = Array.Empty<T>();
}

public record EnemyItemOapiResource
{
    public ItemDescriptionOapiResource? Child { get; init; }

    public ItemDescriptionOapiResource Item { get; init; } = new ItemDescriptionOapiResource();

    public bool IsSectionOnly { get; init; }
}
