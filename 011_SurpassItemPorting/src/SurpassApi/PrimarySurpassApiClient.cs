/*
 * Declares a fetch-only primary API contract covering items, basic pages, media, results, item
 * responses and candidates, plus a factory that yields an SDK client.
 */
using SurpassApiSdk.Interfaces;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.DataContracts.Result;
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Response;

namespace Surpass.ItemPorting.SurpassApi;

public interface IPrimarySurpassApi
{
	ValueTask<ItemResource> GetItemAsync(long itemId, CancellationToken ct);
	ValueTask<BasicPageResource> GetBasicPageAsync(long itemId, CancellationToken ct);
	ValueTask<MediaDetailedResource> GetMediaAsync(long mediaId, CancellationToken ct);
	/// <summary>
	/// Media content comes back as a raw Stream, whereas GetMediaAsync returns a detailed resource.
	/// </summary>
	ValueTask<Stream> GetMediaDataAsync(long mediaId, CancellationToken ct);
	/// <summary>
	/// The nullable result allows a lookup to yield no assistive media for an item and media id
	/// pair.
	/// </summary>
	ValueTask<SurpassApiSdk.DataContracts.Item.Details.AssistiveMediaResource?> GetAssistiveMediaAsync(long itemId, long mediaId, CancellationToken ct);
	/// <summary>
	/// showItemResponses selects whether item responses come with the result, which is wrapped in a
	/// time-zone page response.
	/// </summary>
	ValueTask<TimeZonePageResponse<ResultDetailedResource>> GetResultByKeycodeAsync(string keycode, bool showItemResponses, CancellationToken ct);
	ValueTask<ItemResponseDetailResource> GetItemResponseByKeycodeAsync(string keycode, string reference, CancellationToken ct);
	ValueTask<CandidateDetailedResource> GetCandidateAsync(long candidateId, CancellationToken ct);
}

public interface IPrimarySurpassApiClientFactory
{
	ISurpassApiClient Create();
}
