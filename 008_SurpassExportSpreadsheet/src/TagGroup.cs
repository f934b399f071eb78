namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A tag group of an item with the values the item carries.
/// </summary>
public record TagGroup
{
    public string Name { get; init; } = string.Empty;

    public IEnumerable<TagValue> TagValues { get; init; } = Array.Empty<TagValue>();
}

public record TagValue
{
    public string Value { get; init; } = string.Empty;

    /// <summary>
    /// Set when the value belongs to a tag collection rather than to the group itself.
    /// </summary>
    public TagCollection? Collection { get; init; }
}

public record TagCollection
{
    public long Id { get; init; }

    public TagCollectionGroup CollectionGroup { get; init; } = new();
}

public record TagCollectionGroup
{
    public long Id { get; init; }
}
