namespace Surpass.Export.SyreRia;

/// <summary>
/// Reads an item, with its set, media, tags and enemies, from the Surpass server.
/// </summary>
public interface ISurpassApiItemProvider
{
    /// <summary>
    /// An item of a set comes back as its whole set.
    /// </summary>
    Task<Item?> GetItemAsync(long itemId, CancellationToken cancellationToken = default);
}
