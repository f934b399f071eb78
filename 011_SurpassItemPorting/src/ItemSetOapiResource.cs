namespace Surpass.Common.SurpassApi;

/// <summary>
/// Wraps the item operation API representation of an item set.
/// </summary>
public record ItemSetOapiResource : ItemOapiResource
{
    /// <summary>
    /// A collection of item description resources that form this item set.
    /// </summary>
    public IEnumerable<ItemDescriptionOapiResource> Items { get; init; } = Enumerable.Empty<ItemDescriptionOapiResource>();
}
