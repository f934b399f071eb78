namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// A medium of the item bank. Equal media (same id, external id and metadata) are one medium.
/// </summary>
public record Media
{
    public long Id { get; init; }
    public string? ExternalId { get; init; }
    public MediaMetadata Metadata { get; init; } = new();
}

public record MediaMetadata
{
    public string Name { get; init; } = string.Empty;
    public string FileExtension { get; init; } = string.Empty;
}

public record AssistiveMedia
{
    public long Id { get; init; }
}
