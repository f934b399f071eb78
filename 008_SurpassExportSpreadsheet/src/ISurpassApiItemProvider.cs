namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Reads an item of the item bank, an item set with its items, as the spreadsheet model.
/// </summary>
public interface ISurpassApiItemProvider
{
    Task<Item> GetItemAsync(long itemId, CancellationToken cancellationToken = default);
}
