namespace Surpass.Api.Version2;

/// <summary>
/// ID and partner reference.
/// </summary>
public record IdReference
{
    /// <summary>
    /// ID assigned by Surpass.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// Reference for the resource, given by a 3rd party vendor.
    /// </summary>
    public string Reference { get; init; } = string.Empty;
}
