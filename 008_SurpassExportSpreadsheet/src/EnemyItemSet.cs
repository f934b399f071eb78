namespace Surpass.Export.Spreadsheet;

/// <summary>Represents a set of enemies within a section.</summary>
public record EnemyItemSet : EnemyItem
{
    /// <summary>Gets the enemies within the set.</summary>
    public IEnumerable<EnemyItem> Children { get; init; } = Array.Empty<EnemyItem>();
}
