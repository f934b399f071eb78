namespace Surpass.Export.SyreRia;

/// <summary>
/// An item that must not be delivered together with the item that names it.
/// </summary>
public record EnemyItem
{
    public long Id { get; init; }

    public string PublishId { get; init; } = string.Empty;

    /// <summary>
    /// The enemy applies within a section only, not to the whole test form.
    /// </summary>
    public bool IsSectionOnly { get; init; }
}
