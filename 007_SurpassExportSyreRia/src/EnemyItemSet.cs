namespace Surpass.Export.SyreRia;

/// <summary>
/// An enemy that is an item set: each of its items is an enemy.
/// </summary>
public record EnemyItemSet : EnemyItem
{
    public IEnumerable<EnemyItem> Children { get; init; } = [];
}
