namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of an item version.
/// </summary>
public record ItemVersionOapiResource
{
    /// <summary>
    /// The ID of the item version in Surpass.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// The unique reference of the item version in Surpass.
    /// </summary>
    public string Version { get; init; } = string.Empty;
}
