namespace Surpass.ItemPorting;

/// <summary>
/// Wraps the item operation API representation of an item stem component.
/// </summary>
public record StemComponentOapiResource
{
    /// <summary>
    /// The MIME type of the stem component.
    /// </summary>
    public string ContentType { get; init; } = string.Empty;

    /// <summary>
    /// The base64-encoded binary content of the stem component.
    /// </summary>
    public string Content { get; init; } = string.Empty;
}
