/*
 * Maps a media type to the manifest resource name of its source-material icon image.
 */
namespace Surpass.ItemPorting.Resources;

using Surpass.ItemPorting.SyreRia;

internal class SourceMaterialIconResolver
{
    private const string _root = "Surpass.ItemPorting.Resources.SourceMaterialIcons.Icons";

    /// <summary>
    /// For example, Pdf gives the root followed by ".pdf_source.jpg". Any media type not listed,
    /// including ones added later, throws NotSupportedException rather than falling back to a
    /// default icon.
    /// </summary>
    public string GetResourceName(MediaType mediaType)
        => mediaType switch
        {
            MediaType.Pdf => $"{_root}.pdf_source.jpg",
            MediaType.Image => $"{_root}.image_source.jpg",
            MediaType.Audio => $"{_root}.audio_source.jpg",
            MediaType.Video => $"{_root}.video_source.jpg",
            MediaType.Spreadsheet => $"{_root}.spreadsheet_source.jpg",

            _ => throw new NotSupportedException($"Icon for content type {mediaType} is not set")
        };
}
