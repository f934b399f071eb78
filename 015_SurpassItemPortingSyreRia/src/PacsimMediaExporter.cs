/*
 * Turns a set of media into what a PACSIM package needs: one item per media, one thumbnail image
 * file per media, and one view item that holds a clickable thumbnail button for each media. Export
 * runs every media through the injected media exporter, using a separate context for each media,
 * and skips any media whose export fails. It then reads the filled-in targets of the surviving
 * contexts three times, to build the view, the asset list and the item list. Each thumbnail button
 * points at its media item by ident, so clicking a button opens the matching item in a window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Surpass.ItemPorting.SyreRia.Serialization;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.SyreRia;

/// <summary>
/// Exports media objects in a format required by PACSIM packages.
/// </summary>
public class PacsimMediaExporter : IPacsimMediaExporter
{
    /// <summary>
    /// Prefix of the thumbnails view ident; the part after the dot is a hash of the ids of the
    /// exported media.
    /// </summary>
    private const string _thumbnailsViewIdPrefix = "PacsimThumbnails";

    /// <summary>
    /// Prefix of each media item ident, followed by a dot and the exported file's media id, for
    /// example "PacsimMedia.7".
    /// </summary>
    private const string _mediaItemIdPrefix = "PacsimMedia";

    private readonly IMediaExporter _mediaExporter;

    public PacsimMediaExporter(IMediaExporter mediaExporter)
    {
        _mediaExporter = mediaExporter;
    }

    /// <summary>
    /// Exports pacsim media.
    /// </summary>
    /// <param name="medias">Medias to export.</param>
    /// <param name="settings">Export settings.</param>
    /// <returns>Pacsim media export result.</returns>
    public PacsimMediaExportResult Export(IEnumerable<Media> medias, ExportSettings settings)
    {
        // Holds only media that exported successfully, so a failed media leaves no item, asset or
        // button behind. The value is a materialized list, so the three queries below can each
        // enumerate it again.
        var exportContexts = ExportMedias(medias, settings);

        var thumbnailsView = BuildThumbnailsView(exportContexts);

        // Each context contributes its media file and then its thumbnail file; null entries are
        // dropped before the array is built.
        var assets = exportContexts
            .SelectMany(x => new FileEntry[]
            {
                x.Target.MediaFile,
                x.Target.ThumbnailFile
            })
            .Where(x => x is not null)
            .ToArray();

        var mediaItems = exportContexts
            .Select(x => x.Target.MediaItem)
            .ToArray();

        return new PacsimMediaExportResult(thumbnailsView, mediaItems, assets);
    }

    private IEnumerable<PacsimMediaExportContext> ExportMedias(IEnumerable<Media> medias, ExportSettings settings)
    {
        var exportContexts = new List<PacsimMediaExportContext>();

        foreach (var media in medias)
        {
            var exportContext = new PacsimMediaExportContext(media, settings);

            // A failed export is skipped without stopping the rest of the loop, and the failure is
            // not reported to the caller.
            if (TryExportMedia(exportContext))
            {
                exportContexts.Add(exportContext);
            }
        }

        return exportContexts;
    }

    private bool TryExportMedia(PacsimMediaExportContext context)
    {
        if (!_mediaExporter.TryExport(context.Source, context.Settings, out var result))
        {
            return false;
        }

        // The order of these steps matters: the button built last needs both the media item's
        // ident and the thumbnail file's relative path.
        context.Target.MediaFile = result.File;
        context.Target.MediaItem = BuildMediaItem(result);
        // The thumbnail file wraps the exported media file, but its extension is chosen from the
        // source media's metadata, not from the exported file.
        context.Target.ThumbnailFile = GetThumbnail(result.File, context.Settings.AssetsLocalPath, context.Settings.ThumbnailWidth, context.Source);
        context.Target.ThumbnailButton = BuildThumbnailButton(context.Target.MediaItem, context.Target.ThumbnailFile.RelativePath, isEmbedded: true);

        return true;
    }

    /// <summary>
    /// Uses the exporter's material as the only content of the item's flow and titles the item with
    /// the media name.
    /// </summary>
    private static ItemType BuildMediaItem(MediaExportResult mediaExport)
    {
        return new ItemType
        {
            Ident = $"{_mediaItemIdPrefix}.{mediaExport.File.MediaId}",
            Title = mediaExport.MediaName,
            Presentation = new PresentationType
            {
                Flow = new FlowType
                {
                    Material =
                    {
                        mediaExport.Material
                    }
                }
            }
        };
    }

    /// <summary>
    /// Builds a button whose single image, in normal state, is the thumbnail; clicking it opens a
    /// solo window at the bottom right that shows the item referenced by ident.
    /// </summary>
    private static SyreriaMatbuttonType BuildThumbnailButton(ItemType mediaItem, string thumbnailRelativePath, bool isEmbedded)
    {
        return new SyreriaMatbuttonType
        {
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
                        Ident = mediaItem.Ident
                    }
                },
                IsSoloWindowDisplay = true,
                WindowPosition = "bottom-right"
            },
            ButtonForegroundColor = "#000000",
            ButtonRolloverColor = "#0000ff"
        };
    }

    private static ItemType BuildThumbnailsView(IEnumerable<PacsimMediaExportContext> contexts)
    {
        var mediaIds = contexts.Select(x => x.Source.Id);
        // Joins the source ids with underscores before hashing, so ids 3 and 5 produce "3_5"; the
        // same ids in a different order produce a different string and so a different ident.
        var viewIdHash = string.Join('_', mediaIds).GetHashCode();

        var thumbnailButtons = contexts.Select(x => x.Target.ThumbnailButton);

        return new ItemType
        {
            Ident = $"{_thumbnailsViewIdPrefix}.{viewIdHash}",
            Presentation = new PresentationType
            {
                Flow = new FlowType
                {
                    // We need to isolate each button in separate flow, otherwise there instances will be rendered inline,
                    // splitting by lines with no gap, which is unusable.
                    Flow = thumbnailButtons.Select(WrapInFlow).ToList()
                }
            }
        };
    }

    /// <summary>
    /// Chooses svg only when the normalized source extension is "svg" and jpg otherwise; for media
    /// id 42 that is not svg, the path is the assets folder combined with "42_thumbnail.jpg".
    /// </summary>
    private static ThumbnailFile GetThumbnail(MediaFile file, string assetsFolder, int thumbnailWidth, Media media)
    {
        var extension = FileUtility.NormalizeExtension(media.Metadata.FileExtension) is "svg"
            ? "svg"
            : "jpg";

        return new ThumbnailFile(
            Path.Combine(assetsFolder, $"{media.Id}_thumbnail.{extension}"),
            file,
            new ThumbnailSettings(thumbnailWidth));
    }

    /// <summary>
    /// Puts each button in its own centered flow, so the view places the buttons as separate
    /// blocks.
    /// </summary>
    private static FlowType WrapInFlow(SyreriaMatbuttonType button)
    {
        return new FlowType
        {
            Halign = "center",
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
    }
}
