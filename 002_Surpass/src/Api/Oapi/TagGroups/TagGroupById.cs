namespace Surpass.Api.Oapi.TagGroups;

/// <summary>
/// Details of a <see cref="TagGroupById" />.
/// </summary>
public record TagGroupById
{
    /// <summary>
    /// Type defaults to empty when the JSON leaves it out.
    /// </summary>
    public TagGroupById()
    {
        Type = string.Empty;
    }

    /// <summary>
    /// Gets the id.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// Gets the type as string.
    /// </summary>
    public string Type { get; init; }
}
