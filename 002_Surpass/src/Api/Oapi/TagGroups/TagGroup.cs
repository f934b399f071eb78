namespace Surpass.Api.Oapi.TagGroups;

/// <summary>
/// Details of a <see cref="TagGroup" />.
/// </summary>
public record TagGroup
{
    /// <summary>
    /// The defaults keep Name and TagValues non-null when the JSON leaves them out.
    /// </summary>
    public TagGroup()
    {
        Name = string.Empty;
        TagValues = Array.Empty<TagValue>();
    }

    /// <summary>
    /// Gets the id.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// Gets the tag values.
    /// </summary>
    public IEnumerable<TagValue> TagValues { get; init; }
}
