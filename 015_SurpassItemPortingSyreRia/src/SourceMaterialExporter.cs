/*
 * Exports one media object as source material: the media becomes an item, and a labelled button
 * with an icon for the media type opens that item in a window. TryExport first runs the injected
 * media exporter and then picks an embedded icon resource for the media type. If either step
 * fails, it produces no result. On success, the result holds the item, the button wrapped in a
 * flow, and two files to package: the exported media file and the icon.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia.Serialization;
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Exports source material.
/// </summary>
public class SourceMaterialExporter : ISourceMaterialExporter
{
    /// <summary>
    /// Ident prefix for source material items, giving idents such as "SM.12" for media id 12.
    /// </summary>
    private const string _identPrefix = "SM";
    /// <summary>
    /// Each media type has one fixed icon file name, so every image source material points at the
    /// same icon path in the assets folder.
    /// </summary>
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

    /// <summary>
    /// Exports source material along supporting data.
    /// </summary>
    /// <param name="media">Media object to export.</param>
    /// <param name="settings">Export settings.</param>
    /// <param name="result">Source material export result.</param>
    public bool TryExport(Media media, ExportSettings settings, [NotNullWhen(returnValue: true)] out SourceMaterialExportResult? result)
    {
        // The || short-circuits, so the icon is looked up only after the media export succeeds; a
        // failure in either step returns false with a null result.
        if (!_mediaExporter.TryExport(media, settings, out var mediaExportResult) ||
            !TryExportSMIcon(media, settings.AssetsLocalPath, out var smIconEntry))
        {
            result = null;
            return false;
        }

        var mediaItem = BuildSMItem(mediaExportResult);
        var smButton = BuildSMButton(smIconEntry.RelativePath, mediaItem, isEmbedded: true);

        // The files to package are the exported media file followed by the icon entry.
        result = new SourceMaterialExportResult(mediaItem, smButton, new[]
        {
            mediaExportResult.File,
            smIconEntry
        });
        return true;
    }

    private static bool TryExportSMIcon(Media media, string assetsPath, [NotNullWhen(returnValue: true)] out FileEntry? file)
    {
        // Any exception thrown in this block, including the one for unsupported media types,
        // becomes a false result instead of propagating to the caller.
        try
        {
            // The extension is lower-cased and given a leading dot before the lookup, so "PDF"
            // becomes ".pdf".
            var mediaType = MediaHelper.GetMediaType(NormalizeExtension(media.Metadata.FileExtension));

            var assetName = mediaType switch
            {
                MediaType.Pdf => _pdfThumbnailName,
                MediaType.Image => _imageThumbnailName,
                MediaType.Video => _videoThumbnailName,
                MediaType.Audio => _audioThumbnailName,
                MediaType.Spreadsheet => _spreadsheetThumbnailName,
                _ => throw new NotImplementedException($"Export of {mediaType} content type is not implemented")
            };

            var localPath = Path.Combine(assetsPath, assetName);
            // The icon's content comes from an embedded resource chosen by media type, and
            // localPath is where that content is placed in the package.
            var resourceName = EmbeddedResources.SourceMaterialIconResolver.GetResourceName(mediaType);
            var assembly = EmbeddedResources.Assembly;

            file = new EmbeddedResource(localPath, assembly, resourceName);
            return true;
        }
        catch
        {
            file = null;
            return false;
        }
    }

    private static ItemType BuildSMItem(MediaExportResult mediaExportResult)
    {
        return new ItemType
        {
            Ident = $"{_identPrefix}.{mediaExportResult.File.MediaId}",
            Title = mediaExportResult.MediaName,
            Presentation = new PresentationType
            {
                Flow = new FlowType
                {
                    Material =
                    {
                        mediaExportResult.Material
                    }
                }
            }
        };
    }

    /// <summary>
    /// Unlike the PACSIM thumbnail button, this button also shows the item title as its label; it
    /// opens the referenced item in a solo window at the bottom right.
    /// </summary>
    private static FlowType BuildSMButton(string thumbnailRelativePath, ItemType itemToOpen, bool isEmbedded)
    {
        var button = new SyreriaMatbuttonType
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
                ItemReference =
                {
                    new SyreriaItemreferenceType
                    {
                        Ident = itemToOpen.Ident
                    }
                },
                IsSoloWindowDisplay = true,
                WindowPosition = "bottom-right"
            },
            ButtonForegroundColor = "#000000",
            ButtonRolloverColor = "#0000ff"
        };

        // Returns the button inside a flow that holds one material, which is the form
        // SourceMaterialExportResult exposes as Button.
        var flow = new FlowType
        {
            Material =
            {
                new MaterialType
                {
                    Matcontent =
                    {
                        button
                    }
                }
            }
        };

        return flow;
    }

    /// <summary>
    /// Lower-cases with the invariant culture and adds a leading dot only if one is missing, so
    /// "Mp4" gives ".mp4" and ".JPG" gives ".jpg".
    /// </summary>
    private static string NormalizeExtension(string extension)
    {
        extension = extension.ToLower(CultureInfo.InvariantCulture);

        if(!extension.StartsWith(".", StringComparison.InvariantCulture))
        {
            return $".{extension}";
        }

        return extension;
    }
}
