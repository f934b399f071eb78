/*
 * Turns a media record into an XML media reference plus a package file entry, both pointing at the
 * same path inside the configured assets folder.
 */
using Path = System.IO.Path;
using Surpass.Export.Packaging;

namespace Surpass.Export.AdobeInDesign;

public record MediaStemExportResult<T>(T Model, MediaFile FileEntry) where T : MediaXml;

public class MediaStemExporter : IMediaStemExporter
{
    public MediaStemExportResult<T> Export<T>(Media media, ExportSettings settings) where T : MediaXml, new()
    {
        var extension = FileUtility.NormalizeExtension(media.Metadata.FileExtension);

        var mediaFileName = $"{media.Id}.{extension}";
        var path = Path.Combine(settings.AssetsFolder, mediaFileName);
        var uri = $"file:///{path}";

        var model = new T { Href = uri };
        var fileEntry = new MediaFile(path, media.Id);

        return new MediaStemExportResult<T>(model, fileEntry);
    }
}
