/*
 * Display model of an item with its scoring flags already resolved; ItemSet adds child items.
 */
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record Item
{
    public long Id { get; init; }
    public string SurpassId { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public ItemType Type { get; init; } = ItemType.None;
    public string TypeName { get; init; } = string.Empty;
    public Subject Subject { get; init; } = new();
    public bool CanBeScored { get; init; }
    /// <summary>
    /// Stays false for item sets, because MapItemSet does not set it.
    /// </summary>
    public bool IsScoredByDefault { get; init; }
}
