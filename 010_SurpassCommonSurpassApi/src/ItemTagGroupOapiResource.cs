namespace Surpass.Common.SurpassApi;

/// <summary>
/// A tag group with the values an item is tagged with.
/// </summary>
public record ItemTagGroupOapiResource
{
    public string Name { get; init; } = string.Empty;
    public IEnumerable<TagValueOapiResource> TagValues { get; init; } = Array.Empty<TagValueOapiResource>();
}
