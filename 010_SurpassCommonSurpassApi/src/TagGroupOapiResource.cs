namespace Surpass.Common.SurpassApi;

public record TagGroupOapiResource
{
    public long Id { get; init; }
    /// <summary>
    /// Defaults to an empty string rather than null when omitted.
    /// </summary>
    public string Name { get; init; } = string.Empty;
}
