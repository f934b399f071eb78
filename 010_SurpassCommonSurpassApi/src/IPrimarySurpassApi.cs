/*
 * Declares the cancellable async calls on the primary API. Reads cover items, basic pages, media,
 * assistive media, candidates, and keycode-based results and item responses. Writes post items,
 * media, folders and item lists, and each post returns a PostResponseModel rather than the created
 * resource.
 */
namespace Surpass.Common.SurpassApi;

using SurpassApiSdk.DataContracts.Media;
using SurpassApiSdk.DataContracts.Response;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.ItemResponse;
using System.IO;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.ItemList;
using SurpassApiSdk.DataContracts.Result;
using ItemResource = SurpassApiSdk.DataContracts.Item.ItemResource;
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Folder;

public interface IPrimarySurpassApi
{
    ValueTask<ItemResource> GetItemAsync(long itemId, CancellationToken ct);

    ValueTask<PostResponseModel> PostItemAsync(ItemInputResource item, CancellationToken ct);

    ValueTask<BasicPageResource> GetBasicPageAsync(long itemId, CancellationToken ct);

    ValueTask<MediaDetailedResource> GetMediaAsync(long mediaId, CancellationToken ct);

    /// <summary>
    /// Returns the media content as a Stream, unlike GetMediaAsync, which returns a
    /// MediaDetailedResource for the same id.
    /// </summary>
    ValueTask<Stream> GetMediaDataAsync(long mediaId, CancellationToken ct);

    /// <summary>
    /// Needs both the item id and the media id.
    /// </summary>
    ValueTask<AssistiveMediaResource> GetAssistiveMediaAsync(long itemId, long mediaId, CancellationToken ct);

    ValueTask<PostResponseModel> PostMediaAsync(MediaInputResource media, CancellationToken ct);

    /// <summary>
    /// The showItemResponses flag is passed with the keycode, and the result comes wrapped in a
    /// TimeZonePageResponse.
    /// </summary>
    ValueTask<TimeZonePageResponse<ResultDetailedResource>> GetResultByKeycodeAsync(string keycode, bool showItemResponses, CancellationToken ct);

    ValueTask<ItemResponseDetailResource> GetItemResponseByKeycodeAsync(string keycode, string reference, CancellationToken ct);

    ValueTask<CandidateDetailedResource> GetCandidateAsync(long candidateId, CancellationToken ct);

    ValueTask<PostResponseModel> PostFolderAsync(FolderInputResource folder, CancellationToken ct);

    ValueTask<PostResponseModel> PostItemListAsync(ItemListCreateResource itemList, CancellationToken ct);
}
