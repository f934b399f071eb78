
/*
 * Creates an item list through the data context and returns only the id from the response, which
 * may be null.
 */
namespace Surpass.Import;

public class ItemListImporter : IItemListImporter
{
    private readonly IItemListDataContext _dataContext;

    public ItemListImporter(IItemListDataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public async Task<long?> CreateItemListAsync(ItemList itemList, CancellationToken ct)
    {
        var response = await _dataContext.CreateItemListAsync(itemList, ct).ConfigureAwait(false);
        return response.Id;
    }
}
