namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of a tag collection.
/// </summary>
public record TagCollectionOapiResource
{
    /// <summary>
    /// The ID of the tag collection.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// The collection group object.
    /// </summary>
    public TagCollectionGroupOapiResource CollectionGroup { get; init; } = new();
}
