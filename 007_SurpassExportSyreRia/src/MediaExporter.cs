/*
 * Turns a media record into two linked outputs: a package file entry under the local assets folder
 * and a material element whose URI points at the same file name under the published assets path.
 * Both TryExport overloads normalize the extension and check it with MediaHelper.IsSupportedMedia
 * for the target platform. They then build the file name, the file entry and the material.
 * CreateMaterial and CreateMediaFile each classify the extension again through
 * MediaHelper.GetMediaType, and they are only reached once the support check has passed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class MediaExporter : IMediaExporter
{
    public bool TryExport(
        Media media,
        ExportSettings exportSettings,
        [NotNullWhen(true)] out MediaExportResult? result)
    {
        // Yields a lowercase extension with a leading dot, so "PNG" becomes ".png" and the file
        // name below reads "42.png" for media id 42.
        var extension = NormalizeExtension(media.Metadata.FileExtension);

        if (!MediaHelper.IsSupportedMedia(extension, exportSettings.TargetPlatform))
        {
            // Returning false with a null result lets callers skip unsupported media instead of
            // failing the whole export.
            result = null;
            return false;
        }

        var fileName = $"{media.Id}{extension}";
        // The same file name is joined to two roots: AssetsLocalPath for where the file entry
        // lives, and AssetsPath further down for the URI written into the material.
        var filePath = Path.Combine(exportSettings.AssetsLocalPath, fileName);
        var file = CreateMediaFile(media.Id, filePath, extension, exportSettings);

        var assetsPath = Path.Combine(exportSettings.AssetsPath, fileName);
        var material = CreateMaterial(assetsPath, extension, exportSettings.EmbedMedia, autoloopVideo: exportSettings.AutoLoopVideo);

        result = new(media.Metadata.Name, material, file);

        return true;
    }

    public bool TryExport(
        AssistiveMedia media,
        long itemId,
        ExportSettings exportSettings,
        [NotNullWhen(true)] out AssistiveMediaExportResult? result)
    {
        // Assistive media is always treated as mp3 whatever its source, so only the platform check
        // can reject it.
        const string extension = "mp3";
        var normalizedExtension = NormalizeExtension(extension);
        if (!MediaHelper.IsSupportedMedia(normalizedExtension, exportSettings.TargetPlatform))
        {
            result = null;
            return false;
        }

        // Prefixing the item id gives "7_3.mp3" for item 7 and media 3, so the same assistive
        // media gets a distinct file per item.
        var fileName = $"{itemId}_{media.Id}{normalizedExtension}";
        var filePath = Path.Combine(exportSettings.AssetsLocalPath, fileName);
        var file = new Packaging.AssistiveMediaFile(filePath, itemId, media.Id);

        var assetsPath = Path.Combine(exportSettings.AssetsPath, fileName);
        // autoloopVideo is left null here; it only affects video, and CreateMaterial turns null
        // into false.
        var material = CreateMaterial(assetsPath, normalizedExtension, exportSettings.EmbedMedia);

        result = new(material, file);

        return true;
    }

    private static MaterialType CreateMaterial(
        string filePath,
        string extension,
        bool isEmbeddedMedia,
        bool? autoloopVideo = null)
    {
        var mediaType = MediaHelper.GetMediaType(extension);

        var material = new MaterialType();

        // Each media type maps to its own content element carrying the URI and embed flag, and
        // only video also takes a loop setting. Types outside the five listed throw
        // NotImplementedException.
        MatcontentType matContent = mediaType switch
        {
            MediaType.Pdf => new SyreriaMatpdfType
            {
                Uri = filePath,
                IsEmbedURI = isEmbeddedMedia
            },
            MediaType.Image => new MatimageType
            {
                Uri = filePath,
                IsEmbedURI = isEmbeddedMedia
            },
            MediaType.Video => new MatvideoType
            {
                Uri = filePath,
                IsEmbedURI = isEmbeddedMedia,
                AutoLoopEnabled = autoloopVideo ?? false
            },
            MediaType.Audio => new MataudioType
            {
                Uri = filePath,
                IsEmbedURI = isEmbeddedMedia
            },
            MediaType.Spreadsheet => new SyreriaMatSpreadsheetType
            {
                Uri = filePath,
                IsEmbedURI = isEmbeddedMedia
            },
            _ => throw new NotImplementedException($"Export of {mediaType} content type is not implemented")
        };

        material.Matcontent.Add(matContent);
        return material;
    }

    private static Packaging.MediaFile CreateMediaFile(long mediaId, string filePath, string extension, ExportSettings settings)
    {
        var mediaType = MediaHelper.GetMediaType(extension);

        var result = new Packaging.MediaFile(filePath, mediaId);
        // Images and videos are wrapped in a ResizedMediaFile only when a maximum height is
        // configured for that type. All other cases, including PDFs, audio and spreadsheets,
        // return the plain file entry.
        return mediaType switch
        {
            MediaType.Image when settings.ImageMaxHeight is not null => new Packaging.ResizedMediaFile(result, new(settings.ImageMaxHeight.Value)),
            MediaType.Video when settings.VideoMaxHeight is not null => new Packaging.ResizedMediaFile(result, new(settings.VideoMaxHeight.Value)),
            _ => result
        };
    }

    private static string NormalizeExtension(string extension)
    {
        extension = extension.ToLower(CultureInfo.InvariantCulture);
        // Input that already has a dot keeps it, so ".Mp4" and "mp4" both end as ".mp4".
        return extension.StartsWith(".", StringComparison.InvariantCulture) ? extension : "." + extension;
    }
}
