using Surpass.Api;
using Surpass.Api.Version2.ItemLists;

namespace Surpass.Publisher.App.UI;

public class ItemListLiveSearchDataProvider : IItemListLiveSearchDataProvider
{
    private readonly ISurpassApiVersion2 _apiV2;

    public ItemListLiveSearchDataProvider(ISurpassApiVersion2 apiV2)
    {
        _apiV2 = apiV2;
    }

    /// <summary>
    /// Returns a batch of item list references that contain the given substring.
    /// </summary>
    /// <returns>A batch of item list references with the total count.</returns>
    public async Task<Batch<string>> GetItemListReferencesAsync(string substring, int skip, CancellationToken cancellationToken)
    {
        // Skip pages through results and ReferenceContains narrows them, with ordering by name
        // keeping pages stable between calls.
        var filter = new GetAllItemListFilter  { Skip = skip, ReferenceContains = substring, OrderByName = true };
        var response = await _apiV2.ItemLists.GetAllAsync(filter, cancellationToken).ConfigureAwait(false);
        // A missing count becomes zero, so callers get an empty total rather than null.
        var totalCount = (int?)response.Count ?? 0;
        return new Batch<string>(response.Response.Select(x => x.Reference).ToArray(), totalCount);
    }

    /// <summary>
    /// Returns an item list with all its items.
    /// </summary>
    /// <param name="reference">The unique item list reference.</param>
    /// <returns>The item list with all its items.</returns>
    public async Task<ItemList> GetItemListAsync(string reference, CancellationToken cancellationToken)
    {
        var response = await GetItemListOrNotFoundAsync(reference, cancellationToken).ConfigureAwait(false);
        // Single throws unless exactly one list comes back for the reference.
        var itemList = response.Response.Single();
        // A second request fetches the subject, because the list carries only the subject id and
        // the display needs its name.
        var subject = (await _apiV2.Subjects.GetAsync(itemList.Subject.Id, cancellationToken).ConfigureAwait(false)).Response.Single();
        return new ItemList
        {
            Id = itemList.Id,
            Reference = reference,
            ParentSubjectName = subject.Name,
            Items = itemList.Items.Select(MapItemListItem.From).ToArray(),
        };
    }

    private async Task<Api.Version2.ApiV2Response<Api.Version2.ItemLists.ItemList>> GetItemListOrNotFoundAsync(string reference, CancellationToken cancellationToken)
    {
        // Only error code 155 becomes NotFoundException; any other bad request propagates
        // unchanged.
        try
        {
            return await _apiV2.ItemLists.GetAsync(reference, cancellationToken).ConfigureAwait(false);
        }
        catch (Api.BadRequestException ex)
            when (ex.Errors.Any(x => x.ErrorCode == 155))
        {
            throw new Publisher.NotFoundException("Item list not found", ex);
        }
    }
}
