namespace Surpass.Import;

public interface IItemListImporter
{
    /// <summary>
    /// Returns the new item list id, or null when it was not created.
    /// </summary>
    Task<long?> CreateItemListAsync(ItemList itemList, CancellationToken ct);
}
