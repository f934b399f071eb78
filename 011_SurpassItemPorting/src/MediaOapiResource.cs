namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of media.
/// </summary>
public record MediaOapiResource
{
    /// <summary>
    /// The ID of the media in Surpass.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// The source system media identifier.
    /// </summary>
    public string ExternalId { get; init; }
}
