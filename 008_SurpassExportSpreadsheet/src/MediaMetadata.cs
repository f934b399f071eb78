/*
 * The file name and extension of a media file, both empty by default.
 */
namespace Surpass.Export.Spreadsheet;

public record MediaMetadata
{
    public string Name { get; init; } = string.Empty;

    public string FileExtension { get; init; } = string.Empty;
}
