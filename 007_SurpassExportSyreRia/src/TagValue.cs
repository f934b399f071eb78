namespace Surpass.Export.SyreRia;

/// <summary>
/// Represents a tag value in a taxonomy.
/// </summary>
public record class TagValue
{
    public string Value { get; init; } = string.Empty;
    /// <summary>
    /// Has no initializer, so it is null unless set at construction.
    /// </summary>
    public TagCollection Collection { get; init; }
}
