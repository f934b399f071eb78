namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of a subject collection; note this currently mimics the tag collection
/// resource.
/// </summary>
public record SubjectOapiResource
{
    /// <summary>
    /// The ID of the tag collection.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// The name of the tag collection.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// The unique reference of the tag collection.
    /// </summary>
    public string Reference { get; init; } = string.Empty;
}
