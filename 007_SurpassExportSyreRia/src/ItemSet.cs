namespace Surpass.Export.SyreRia;

/// <summary>
/// A set of items that share its stems, media, source materials, enemies and tags.
/// </summary>
public record ItemSet : Item
{
    public List<Item> Items { get; init; } = [];
}
