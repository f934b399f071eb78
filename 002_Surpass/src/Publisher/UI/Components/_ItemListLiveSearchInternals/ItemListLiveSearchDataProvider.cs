/*
 * Fetches item list data from the version 2 Surpass API for the live search component.
 * GetItemListReferencesAsync pages through list references that contain the typed text, ordered by
 * name. GetItemListAsync loads one list by reference, then loads its subject to get the name, and
 * maps the API items into ItemListItem records. A bad request carrying the list-not-found error
 * code becomes NotFoundException, so callers can tell a missing list from other failures.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.ItemLists;

using ItemListApi = Surpass.Api.Version2.ItemLists.ItemList;
using ItemApi = Surpass.Api.Version2.ItemLists.Item;
using Surpass.Publisher.Exceptions;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

public class ItemListLiveSearchDataProvider : IItemListLiveSearchDataProvider
{
    /// <summary>
    /// Error code that GetItemListOrNotFoundAsync treats as no list having the requested reference.
    /// </summary>
    private const int ItemListByReferenceNotFoundErrorCode = 155;

    private readonly ISurpassApiVersion2 _apiV2;

    public ItemListLiveSearchDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    public async Task<Batch<string>> GetItemListReferencesAsync(string substring, int skip, CancellationToken cancellationToken)
    {
        // Skip goes straight into the API filter, so the caller pages by how many suggestions it
        // already holds.
        var filter = new GetAllItemListFilter()
        {
            Skip = skip,
            ReferenceContains = substring,
            OrderByName = true
        };

        var response = await _apiV2.ItemLists.GetAllAsync(filter, cancellationToken).ConfigureAwait(false);
        // A null count is reported as a total of 0.
        var totalCount = (int?)response.Count ?? 0;

        var suggestions = response.Response.Select(x => x.Reference).ToArray();

        return new Batch<string>(suggestions, totalCount); 
    }

    public async Task<ItemList> GetItemListAsync(string reference, CancellationToken cancellationToken)
    {
        var apiResponse = await GetItemListOrNotFoundAsync(reference, cancellationToken).ConfigureAwait(false);
        // Single throws unless the response holds exactly one list.
        var itemList = apiResponse.Response.Single();

        // The subject is fetched by id so its name can fill ParentSubjectName.
        var subjectResponse = await _apiV2.Subjects.GetAsync(itemList.Subject.Id, cancellationToken).ConfigureAwait(false);
        var parentSubject = subjectResponse.Response.Single();

        // Reference is taken from the argument rather than from the API response.
        return new ItemList()
        {
            Id = itemList.Id,
            Reference = reference,
            ParentSubjectName = parentSubject.Name,
            Items = itemList.Items.Select(MapItemListItem.From).ToArray()
        };
    }

    private async Task<ApiV2Response<ItemListApi>> GetItemListOrNotFoundAsync(string reference, CancellationToken cancellationToken)
    {
        try
        {
            return await _apiV2.ItemLists.GetAsync(reference, cancellationToken).ConfigureAwait(false);
        }
        catch (BadRequestException ex) when (ex.Errors.Any(x => x.ErrorCode == ItemListByReferenceNotFoundErrorCode))
        {
            // Only bad requests carrying that error code become NotFoundException; other API
            // errors propagate unchanged.
            throw new NotFoundException("Item list not found", ex);
        }
    }
}

internal static class MapItemListItem
{
    /// <summary>
    /// Enum.Parse throws if the API type string is not a name in Domain.ItemType, and matching is
    /// case-sensitive.
    /// </summary>
    public static ItemListItem From(ItemApi item) =>
        new()
        {
            Id = item.Id,
            Type = Enum.Parse<Domain.ItemType>(item.Type),
            SubjectReference = item.Subject.Reference
        };
}
