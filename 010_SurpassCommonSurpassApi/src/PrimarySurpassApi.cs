/*
 * Wraps the Surpass SDK client in async methods that each wait on the injected rate limiter and
 * then run one synchronous SDK call on the thread pool. Reads keyed by an id, keycode or reference
 * go through the in-memory cache with a 30-second sliding expiration, so a repeated read inside
 * that window skips both the limiter and the network. Posts, media data streams and assistive
 * media reads are never cached. The SDK client is built by the factory on first use and reused
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Caching.Memory;
using SurpassApiSdk;
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Folder;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.ItemList;
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.DataContracts.Response;
using SurpassApiSdk.DataContracts.Result;
using ItemResource = SurpassApiSdk.DataContracts.Item.ItemResource;
using SurpassApiSdk.Interfaces;

namespace Surpass.Common.SurpassApi;

public class PrimarySurpassApi : IPrimarySurpassApi
{
    /// <summary>
    /// Prefixes every cache key, so this class's entries stay apart from other keys in the injected
    /// cache.
    /// </summary>
    private const string CallerClassName = nameof(PrimarySurpassApi);
    private readonly IPrimarySurpassApiClientFactory _clientFactory;
    private readonly IMemoryCache _cache;
    private readonly ISurpassApiRateLimiter _rateLimiter;
    /// <summary>
    /// Stays null until the Client property first runs the factory.
    /// </summary>
    private ISurpassApiClient? _client;

    public PrimarySurpassApi(
        IPrimarySurpassApiClientFactory clientFactory,
        IMemoryCache cache,
        ISurpassApiRateLimiter rateLimiter)
    {
        _clientFactory = clientFactory;
        _cache = cache;
        _rateLimiter = rateLimiter;
    }

    public ValueTask<ItemResource> GetItemAsync(long itemId, CancellationToken ct)
    {
        // The SDK returns a page, so the result is cast to PageResponse, and Single throws unless
        // that page holds exactly one resource.
        return RequestAsync(x => ((PageResponse<ItemResource>)x.Item.Get((int)itemId)).Response.Single(), ToCacheKey(itemId), ct);
    }

    public ValueTask<PostResponseModel> PostItemAsync(ItemInputResource item, CancellationToken ct)
    {
        return RequestAsync(x => x.Item.Post(item), ct);
    }

    public ValueTask<BasicPageResource> GetBasicPageAsync(long itemId, CancellationToken ct)
    {
        return RequestAsync(x => ((PageResponse<BasicPageResource>)x.BasicPage.Get((int)itemId)).Response.Single(), ToCacheKey(itemId), ct);
    }

    public ValueTask<MediaDetailedResource> GetMediaAsync(long mediaId, CancellationToken ct)
    {
        return RequestAsync(x => ((PageResponse<MediaDetailedResource>)x.Media.GetById((int)mediaId)).Response.Single(), ToCacheKey(mediaId), ct);
    }

    public ValueTask<Stream> GetMediaDataAsync(long mediaId, CancellationToken ct)
    {
        // Each call returns a fresh stream from the API and goes through the rate limiter again.
        return RequestAsync(x => x.Media.GetDataById((int)mediaId), ct);
    }

    public ValueTask<AssistiveMediaResource> GetAssistiveMediaAsync(long itemId, long mediaId, CancellationToken ct)
    {
        // Not cached, unlike the other single-resource reads.
        return RequestAsync(x => ((PageResponse<AssistiveMediaResource>)x.Item.GetAssistiveMedia((int)itemId, (int)mediaId)).Response.Single(), ct);
    }

    public ValueTask<PostResponseModel> PostMediaAsync(MediaInputResource media, CancellationToken ct)
    {
        return RequestAsync(x => x.Media.Post(media), ct);
    }

    public ValueTask<TimeZonePageResponse<ResultDetailedResource>> GetResultByKeycodeAsync(string keycode, bool showItemResponses, CancellationToken ct)
    {
        // showItemResponses is part of the cache key, so results fetched with and without item
        // responses are cached separately.
        return RequestAsync(x => x.Result.GetByKeycode(keycode, showItemResponses, false, false), ToCacheKey(keycode, showItemResponses), ct);
    }

    public ValueTask<ItemResponseDetailResource> GetItemResponseByKeycodeAsync(string keycode, string reference, CancellationToken ct)
    {
        return RequestAsync(x => ((PageResponse<ItemResponseDetailResource>)x.Result.GetItemResponse(keycode, reference)).Response.Single(), ToCacheKey(keycode, reference), ct);
    }

    public ValueTask<CandidateDetailedResource> GetCandidateAsync(long candidateId, CancellationToken ct)
    {
        return RequestAsync(x => ((PageResponse<CandidateDetailedResource>)x.Candidate.Get((int)candidateId)).Response.Single(), ToCacheKey(candidateId), ct);
    }

    public ValueTask<PostResponseModel> PostFolderAsync(FolderInputResource folder, CancellationToken ct)
    {
        return RequestAsync(x => x.Folder.Post(folder), ct);
    }

    public ValueTask<PostResponseModel> PostItemListAsync(ItemListCreateResource itemList, CancellationToken ct)
    {
        // Uses ExtendedClient instead of the lambda argument because item list posting exists only
        // on the extended interface; a client without it makes the awaited task fault with
        // NotSupportedException.
        return RequestAsync(_ => ExtendedClient.ItemList.Post(itemList), ct);
    }

    private ISurpassApiClient Client => _client ??= _clientFactory.Create();

    private IExtendedPrimarySurpassApiClient ExtendedClient
    {
        get
        {
            return Client as IExtendedPrimarySurpassApiClient ??
                throw new NotSupportedException("Client doesn't have API endpoing set");
        }
    }

    /// <summary>
    /// A cache hit returns without waiting on the limiter. On a miss the value is stored only after
    /// the request succeeds, so a request that throws leaves nothing in the cache.
    /// </summary>
    private async ValueTask<T> RequestAsync<T>(Func<ISurpassApiClient, T> request, string cacheKey, CancellationToken ct)
        where T : class
    {
        if (TryGetCache(cacheKey, out T? value))
        {
            return value;
        }

        value = await RequestAsync(request, ct);
        SetCache(cacheKey, value);
        return value;
    }

    private async ValueTask<T> RequestAsync<T>(Func<ISurpassApiClient, T> request, CancellationToken ct)
    {
        // Checking before and after the limiter wait means a token cancelled during the wait stops
        // the call before any request is sent.
        ct.ThrowIfCancellationRequested();
        await _rateLimiter.WaitAsync(ct);
        ct.ThrowIfCancellationRequested();
        // The token only stops the task from starting; it cannot interrupt an SDK call that is
        // already running.
        var task = Task.Run(() => request(Client), ct);
        return await task;
    }

    private bool TryGetCache<T>(string cacheKey, [NotNullWhen(true)] out T? value) where T : class
    {
        return _cache.TryGetValue(cacheKey, out value);
    }

    private void SetCache<T>(string cacheKey, T value) where T : class
    {
        // Sliding expiration means each cache hit within 30 seconds extends the entry's life.
        var options = new MemoryCacheEntryOptions().SetSlidingExpiration(TimeSpan.FromSeconds(30));
        _cache.Set(cacheKey, value, options);
    }

    /// <summary>
    /// CallerMemberName supplies the public method's name, so GetItemAsync(42) gives
    /// "PrimarySurpassApi_GetItemAsync_42". Item, basic page and media reads with the same id
    /// therefore get different keys.
    /// </summary>
    private static string ToCacheKey<T>(T arg, [CallerMemberName] string caller = "")
    {
        return $"{CallerClassName}_{caller}_{arg}";
    }

    private static string ToCacheKey<T1, T2>(T1 arg1, T2 arg2, [CallerMemberName] string caller = "")
    {
        // GetResultByKeycodeAsync("K1", true, ct) gives
        // "PrimarySurpassApi_GetResultByKeycodeAsync_K1_True".
        return $"{CallerClassName}_{caller}_{arg1}_{arg2}";
    }
}
