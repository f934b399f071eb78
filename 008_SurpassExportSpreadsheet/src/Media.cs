namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A media file of the item bank, with the metadata that names it in the package.
/// </summary>
public record Media
{
    public long Id { get; init; }

    public string? ExternalId { get; init; }

    public MediaMetadata Metadata { get; init; } = new();
}
