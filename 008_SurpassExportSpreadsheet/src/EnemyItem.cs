namespace Surpass.Export.Spreadsheet;

/// <summary>Represents an enemy within a section.</summary>
public record EnemyItem
{
    /// <summary>Gets the Id of the enemy.</summary>
    public long Id { get; init; }

    /// <summary>Gets the publish Id of the enemy.</summary>
    public string PublishId { get; init; } = string.Empty;

    /// <summary>Gets a value indicating whether the enemy applies only within the section.</summary>
    public bool IsSectionOnly { get; init; }
}
