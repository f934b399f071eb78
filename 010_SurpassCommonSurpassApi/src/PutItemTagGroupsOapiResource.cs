namespace Surpass.Common.SurpassApi;

/// <summary>
/// The tag groups put on an item, replacing its tags.
/// </summary>
public record PutItemTagGroupsOapiResource
{
    public IEnumerable<ItemTagGroupOapiResource> TagGroups { get; init; } = Array.Empty<ItemTagGroupOapiResource>();
}
