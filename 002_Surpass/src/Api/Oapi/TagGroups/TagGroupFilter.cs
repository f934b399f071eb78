namespace Surpass.Api.Oapi.TagGroups;

/// <summary>
/// Details of a <see cref="TagGroupFilter" />.
/// </summary>
public record TagGroupFilter
{
    /// <summary>
    /// By default HasAnyValues is false, so no tag-value filter is added.
    /// </summary>
    public TagGroupFilter()
    {
        SubjectReference = string.Empty;
    }

    /// <summary>
    /// Gets the subject reference.
    /// </summary>
    public string SubjectReference { get; init; }

    /// <summary>
    /// Gets a value indicating whether only tag groups with tags are returned.
    /// </summary>
    public bool HasAnyValues { get; init; }
}
