namespace Surpass.Common.SurpassApi;

/// <summary>
/// The subject an item belongs to, as the operations API sends it.
/// </summary>
public record SubjectOapiResource
{
    public long Id { get; init; }
    public string Name { get; init; } = string.Empty;
    public string Reference { get; init; } = string.Empty;
}
