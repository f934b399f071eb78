/*
 * Feedback for a question: optional text, plus source-material and media files that default to
 * empty.
 */
namespace Surpass.Export.Spreadsheet;

public record ItemFeedback
{
    public string? Text { get; init; }

    public IEnumerable<Media> SourceMaterials { get; init; } = Array.Empty<Media>();

    public IEnumerable<Media> MediaItems { get; init; } = Array.Empty<Media>();
}
