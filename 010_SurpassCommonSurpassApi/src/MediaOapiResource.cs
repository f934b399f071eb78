namespace Surpass.Common.SurpassApi;

/// <summary>
/// A media link of an item; ExternalId is set for media kept outside the server.
/// </summary>
public record MediaOapiResource
{
    public long Id { get; init; }
    public string? ExternalId { get; init; }
}
