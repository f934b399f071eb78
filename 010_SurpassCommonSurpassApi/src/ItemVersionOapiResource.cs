namespace Surpass.Common.SurpassApi;

/// <summary>
/// An item's id and version, as read with FieldsNames=Version.
/// </summary>
public record ItemVersionOapiResource
{
    public long Id { get; init; }
    public string? Version { get; init; }
}
