/*
 * Turns a media file into source material. That means a separate item that displays the media,
 * plus a button flow whose image is a thumbnail chosen by media type and which points at that
 * item. TryExport first exports the media through the media exporter and then picks the thumbnail.
 * If either step fails, it returns false with no result. On success the result carries the item,
 * the button and two files: the exported media and the thumbnail taken from an embedded resource.
 * The item is built before the button because the button copies the item's title and ident.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using Surpass.Export.Packaging;
using Surpass.Export.Resources;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class SourceMaterialExporter : ISourceMaterialExporter
{
    private const string _identPrefix = "SM";

    private const string _imageThumbnailName = "image_source_material_thumbnail.jpg";
    private const string _videoThumbnailName = "video_source_material_thumbnail.jpg";
    private const string _audioThumbnailName = "audio_source_material_thumbnail.jpg";
    private const string _spreadsheetThumbnailName = "spreadsheet_source_material_thumbnail.jpg";
    private const string _pdfThumbnailName = "pdf_source_material_thumbnail.jpg";

    private readonly IMediaExporter _mediaExporter;

    public SourceMaterialExporter(IMediaExporter mediaExporter)
    {
        _mediaExporter = mediaExporter;
    }

    public bool TryExport(Media media,
        ExportSettings settings,
        [NotNullWhen(true)] out SourceMaterialExportResult? result)
    {
        // The || short-circuits, so no icon is looked up when the media export fails.
        if (!_mediaExporter.TryExport(media, settings, out var mediaExportResult)
            || !TryExportSMIcon(media, settings.AssetsLocalPath, out var icon))
        {
            result = null;
            return false;
        }

        var item = BuildSMItem(mediaExportResult!);
        var button = BuildSMButton(icon!.RelativePath, item, true);

        result = new SourceMaterialExportResult(item,
            button,
            new[]
            {
                mediaExportResult!.File, icon
            });

        return true;
    }

    private static bool TryExportSMIcon(
        Media media,
        string assetsPath,
        [NotNullWhen(true)] out FileEntry? file)
    {
        // Any exception in this block is caught and becomes a false return instead of reaching the
        // caller. This includes the NotImplementedException thrown for a media type without a
        // thumbnail.
        try
        {
            var mediaType = MediaHelper.GetMediaType(NormalizeExtension(media.Metadata.FileExtension));

            var thumbnailFileName = mediaType switch
            {
                MediaType.Pdf => _pdfThumbnailName,
                MediaType.Image => _imageThumbnailName,
                MediaType.Video => _videoThumbnailName,
                MediaType.Audio => _audioThumbnailName,
                MediaType.Spreadsheet => _spreadsheetThumbnailName,
                _ => throw new NotImplementedException(
                    $"Export of {mediaType} content type is not implemented")
            };

            // The thumbnail name depends only on the media type, so every source material of one
            // type gets the same path under the assets folder.
            var thumbnailPath = Path.Combine(assetsPath, thumbnailFileName);
            var resourceName = EmbeddedResources.SourceMaterialIconResolver.GetResourceName(mediaType);
            var assembly = EmbeddedResources.Assembly;

            // The file's content comes from an embedded resource chosen by media type, not from
            // the media itself.
            file = new Packaging.EmbeddedResource(thumbnailPath,
                assembly,
                resourceName);

            return true;
        }
        catch
        {
            file = null;
            return false;
        }
    }

    /// <summary>
    /// The ident is the prefix, a dot and the media id, so media id 42 gives "SM.42". The button
    /// refers to the item by this ident.
    /// </summary>
    private static ItemType BuildSMItem(MediaExportResult mediaExportResult)
    {
        return new ItemType
        {
            Ident = $"{_identPrefix}.{mediaExportResult.File.MediaId}",
            Title = mediaExportResult.MediaName,
            Presentation = new PresentationType
            {
                Flow = new FlowType { Material = { mediaExportResult.Material } }
            }
        };
    }

    private static FlowType BuildSMButton(string thumbnailRelativePath,
        ItemType itemToOpen,
        bool isEmbedded)
    {
        // The button shows both the item title as its label and the thumbnail image. Its window
        // settings reference the item's ident and display it as a solo window positioned
        // bottom-right.
        var matButton = new SyreriaMatbuttonType
        {
            Label = itemToOpen.Title,
            ShowLabel = true,
            ShowImage = true,
            ButtonImage =
            {
                new SyreriaButtonImageType
                {
                    State = EvsanorButtonStateType.normal,
                    Uri = thumbnailRelativePath,
                    IsEmbedURI = isEmbedded
                }
            },
            ShowWindow = new SyreriaShowWindowType
            {
                ItemReference = { new SyreriaItemreferenceType { Ident = itemToOpen.Ident } },
                IsSoloWindowDisplay = true,
                WindowPosition = "bottom-right"
            },
            ButtonForegroundColor = "#000000",
            ButtonRolloverColor = "#0000ff"
        };

        // The button is placed in a material inside a flow, so it can go wherever a flow is
        // accepted.
        var flow = new FlowType
        {
            Material =
            {
                new MaterialType
                {
                    Matcontent = { matButton }
                }
            }
        };

        return flow;
    }

    /// <summary>
    /// Lower-cases the extension with the invariant culture and ensures a leading dot, so "PDF" and
    /// ".Pdf" both become ".pdf" before the media type lookup.
    /// </summary>
    private static string NormalizeExtension(string extension)
    {
        extension = extension.ToLower(CultureInfo.InvariantCulture);

        if (!extension.StartsWith(".", StringComparison.InvariantCulture))
        {
            return $".{extension}";
        }

        return extension;
    }
}
