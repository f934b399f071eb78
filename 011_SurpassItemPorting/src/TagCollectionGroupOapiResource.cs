namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of a tag collection group.
/// </summary>
public record TagCollectionGroupOapiResource
{
    /// <summary>
    /// The ID of the tag collection group in Surpass.
    /// </summary>
    public long Id { get; init; }
}
