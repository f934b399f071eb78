namespace Surpass.Api.Oapi.TagGroups;

/// <summary>
/// Subject Filter for Tags
/// </summary>
public record TagGroupFilter
{
    /// <summary>
    /// Required despite the empty default, so every initializer must supply a reference.
    /// </summary>
    public required string SubjectReference { get; init; }
        = string.Empty;
    public required bool HasAnyValues { get; init; }
}
