/*
 * Backs a live search over item lists through the version 2 API. A substring and a skip offset
 * return one page of matching references along with the overall match count. A chosen reference is
 * then loaded in full: the item list is fetched, a 400 response for a missing list becomes
 * NotFoundException, the list's subject is looked up for its name, and each item is mapped through
 * MapItemListItem.
 */
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.ItemLists;
using Surpass.Publisher.UI.Components;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

public class ItemListLiveSearchDataProvider : IItemListLiveSearchDataProvider
{
    private readonly ISurpassApiVersion2 _apiV2;

    public ItemListLiveSearchDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    /// <summary>
    /// Only skip, the substring and ordering by name are set on the filter, so the API decides how
    /// many references come back from position skip onward.
    /// </summary>
    public async Task<Batch<string>> GetItemListReferencesAsync(string substring, int skip,
        CancellationToken cancellationToken)
    {
        // Get item list info
        var filter = new GetAllItemListFilter
        {
            Skip = skip,
            ReferenceContains = substring,
            OrderByName = true
        };

        var itemListSearchResult = await _apiV2.ItemLists.GetAllAsync(filter, cancellationToken)
            .ConfigureAwait(false);

        return new Batch<string>(
            itemListSearchResult.Response.Select(x => x.Reference).ToArray(),
            (int)(itemListSearchResult.Count ?? 0));
    }

    public async Task<ItemList?> GetItemListAsync(string reference, CancellationToken cancellationToken)
    {
        // Get item list info
        var x = await GetItemListOrNotFoundAsync(reference, cancellationToken).ConfigureAwait(false);

        // Single throws unless exactly one item list came back for the reference.
        var itemList = x.Response.Single();

        // Get subject info
        var getSubjectResult = await
            _apiV2.Subjects.GetAsync(itemList.Subject.Id, cancellationToken).ConfigureAwait(false);

        var subject = getSubjectResult.Response.Single();

        return new ItemList
        {
            Id = itemList.Id,
            Reference = reference,
            ParentSubjectName = subject.Name,
            Items = itemList.Items.Select(MapItemListItem.From).ToArray()
        };
    }

    // V2 item list endpoint always throws 400 exception if the item list does not exist
    // Detect 400 errors with that cause and re-throw as NotFoundException
    private async Task<ApiV2Response<Api.Version2.ItemLists.ItemList>> GetItemListOrNotFoundAsync(
        string reference, CancellationToken cancellationToken)
    {
        try
        {
            return await _apiV2.ItemLists.GetAsync(reference, cancellationToken).ConfigureAwait(false);
        }
        catch (BadRequestException e) when (e.Errors.Any(x => x.ErrorCode == 155))
        {
            // Only BadRequestExceptions carrying error code 155 become NotFoundException; other
            // bad requests propagate unchanged.
            throw new Publisher.NotFoundException("Item list not found", e);
        }
    }
}

internal static class MapItemListItem
{
    /// <summary>
    /// Enum.Parse throws when the API's type string names no Domain.ItemType member.
    /// </summary>
    public static Components.ItemListItem From(Api.Version2.ItemLists.Item item) =>
        new()
        {
            Id = item.Id,
            Type = Enum.Parse<Domain.ItemType>(item.Type),
            SubjectReference = item.Subject.Reference
        };
}
