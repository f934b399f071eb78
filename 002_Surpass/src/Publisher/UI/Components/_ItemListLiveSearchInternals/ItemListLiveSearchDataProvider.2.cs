/*
 * Fetches item list data from API version 2 for live search. Reference suggestions come from a
 * filtered page query ordered by name. A full lookup loads the list, then loads its subject to get
 * the parent subject name, and maps each item to ItemListItem. An API not-found error code is
 * turned into NotFoundException for the caller.
 */
using Surpass.Api;
using Surpass.Api.Version2;
using Surpass.Api.Version2.ItemLists;

namespace Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;

public class ItemListLiveSearchDataProvider : IItemListLiveSearchDataProvider
{
  private readonly ISurpassApiVersion2 _apiV2;

  public ItemListLiveSearchDataProvider(ISurpassApiVersion2 apiV2)
  {
    _apiV2 = apiV2;
  }

  public async Task<Batch<string>> GetItemListReferencesAsync(string substring,
                                                               int skip,
                                                               CancellationToken cancellationToken)
  {
    var filter = new GetAllItemListFilter()
    {
      ReferenceContains = substring,
      Skip = skip,
      OrderByName = true
    };

    var response = await _apiV2.ItemLists.GetAllAsync(filter, cancellationToken).ConfigureAwait(false);

    // A null Count gives a total of 0.
    var count = (int?)response.Count ?? 0;

    return new((response.Response.Select(x => x.Reference)).ToArray(), count);
  }

  public async Task<ItemList> GetItemListAsync(string reference, CancellationToken cancellationToken)
  {
    var response = await GetItemListOrNotFoundAsync(reference, cancellationToken).ConfigureAwait(false);

    // Single throws unless the response holds exactly one list.
    var itemList = response.Response.Single();

    var parentSubject = (await _apiV2.Subjects.GetAsync(itemList.Subject.Id, cancellationToken).ConfigureAwait(false)).Response.Single();

    var items = itemList.Items.Select(MapItemListItem.From);

    return new ItemList()
    {
      Id = itemList.Id,
      Reference = reference,
      ParentSubjectName = parentSubject.Name,
      Items = items.ToArray()
    };
  }

  /// <summary>
  /// Only a BadRequestException that carries the ItemListNotFound error code is translated; other
  /// errors propagate unchanged.
  /// </summary>
  private async Task<ApiV2Response<Surpass.Api.Version2.ItemLists.ItemList>> GetItemListOrNotFoundAsync(string reference, CancellationToken cancellationToken)
  {
    try
    {
      return await _apiV2.ItemLists.GetAsync(reference, cancellationToken).ConfigureAwait(false);
    }
    catch(BadRequestException e) 
    when(e.Errors.Any(x => x.ErrorCode is Constants.ErrorCodes.ItemListNotFound))
    {
      throw new NotFoundException("Item list not found", e);
    }
  }

  private static class Constants
  {
    public static class ErrorCodes
    {
      public const int ItemListNotFound = 155;
    }
  }
}

static class MapItemListItem 
{
  /// <summary>
  /// Enum.Parse is case-sensitive and throws if item.Type names no ItemType member.
  /// </summary>
  public static ItemListItem From(Item item)
  {
    return new()
    {
      Id = item.Id,
      Type = Enum.Parse<Surpass.Domain.ItemType>(item.Type),
      SubjectReference = item.Subject.Reference
    };
  }
}
