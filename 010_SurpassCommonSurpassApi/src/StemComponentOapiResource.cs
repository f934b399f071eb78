namespace Surpass.Common.SurpassApi;

/// <summary>
/// A stem component as HTML ("RichText") or MathML ("MathMl") content.
/// </summary>
public record StemComponentOapiResource
{
    public string ContentType { get; init; } = string.Empty;
    public string Content { get; init; } = string.Empty;
}
