/*
 * Exports a set of media for a pop-up viewer. Each media the IMediaExporter accepts becomes a
 * standalone item plus a thumbnail button that opens it, and all buttons are gathered into one
 * thumbnails view item. Media the exporter rejects are dropped with no trace in the output. Export
 * returns the view, the media items and the media and thumbnail files, in input order.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class PacsimMediaExporter : IPacsimMediaExporter
{
    private const string _thumbnailsViewIdPrefix = "PacsimThumbnails";
    private const string _mediaItemIdPrefix = "PacsimMedia";

    private readonly IMediaExporter _mediaExporter;

    public PacsimMediaExporter(IMediaExporter mediaExporter)
    {
        _mediaExporter = mediaExporter;
    }

    public PacsimMediaExportResult Export(IEnumerable<Media> medias, ExportSettings settings)
    {
        // Only successfully exported contexts come back, so every step below sees filled targets.
        var contexts = ExportMedias(medias, settings);
        var view = BuildThumbnailsView(contexts);

        // Each context contributes its media file and then its thumbnail file; nulls are filtered
        // out before the non-null cast.
        var files = contexts.SelectMany(
            x => new FileEntry?[] { x.Target.MediaFile, x.Target.ThumbnailFile })
            .Where(x => x is not null)
            .Select(x => x!)
            .ToArray();

        var media = contexts.Select(x => x.Target.MediaItem).ToArray();

        return new(view, media, files);
    }

    private IEnumerable<PacsimMediaExportContext> ExportMedias(IEnumerable<Media> medias, ExportSettings settings)
    {
        var results = new List<PacsimMediaExportContext>();

        foreach (var media in medias)
        {
            var context = new PacsimMediaExportContext(media, settings);
            if (TryExportMedia(context))
            {
                results.Add(context);
            }
        }

        return results;
    }

    private bool TryExportMedia(PacsimMediaExportContext context)
    {
        if (!_mediaExporter.TryExport(context.Source, context.Settings, out var result))
        {
            return false;
        }

        context.Target.MediaFile = result.File;
        // The order matters: the item must exist before the button, which points at its Ident, and
        // the thumbnail file must exist before the button, which uses its relative path as the
        // image URI.
        context.Target.MediaItem = BuildMediaItem(result);
        context.Target.ThumbnailFile = GetThumbnail(result.File, context.Settings.AssetsLocalPath, context.Settings.ThumbnailWidth, context.Source);
        context.Target.ThumbnailButton = BuildThumbnailButton(context.Target.MediaItem, context.Target.ThumbnailFile.RelativePath, isEmbedded: true);

        return true;
    }

    private static ItemType BuildMediaItem(MediaExportResult mediaExport)
    {
        // The Ident is the prefix plus the media id, for example "PacsimMedia.42", and it is what
        // the thumbnail button references to open this item.
        return new ItemType
        {
            Ident = $"{_mediaItemIdPrefix}.{mediaExport.File.MediaId}",
            Title = mediaExport.MediaName,
            Presentation = new()
            {
                Flow = new()
                {
                    Material = { mediaExport.Material }
                }
            }
        };
    }

    private static SyreriaMatbuttonType BuildThumbnailButton(ItemType mediaItem, string thumbnailRelativePath, bool isEmbedded)
    {
        // The button shows the embedded thumbnail in its normal state and, when clicked, opens the
        // referenced item alone in a window at the bottom right, with fixed foreground and
        // rollover colours.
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
            ShowWindow = new()
            {
                ItemReference = { new SyreriaItemreferenceType { Ident = mediaItem.Ident } },
                IsSoloWindowDisplay = true,
                WindowPosition = "bottom-right",
            },
            ButtonForegroundColor = "#000000",
            ButtonRolloverColor = "#0000ff"
        };
    }

    private static ItemType BuildThumbnailsView(IEnumerable<PacsimMediaExportContext> contexts)
    {
        var identifiers = contexts.Select(x => x.Source.Id);
        // The view Ident comes from the media ids in order: ids 5 and 9 join to "5_9", and the
        // hash of that string becomes the suffix after the prefix.
        var hashCode = string.Join('_', identifiers).GetHashCode();

        var buttons = contexts.Select(x => x.Target.ThumbnailButton);

        return new ItemType
        {
            Ident = $"{_thumbnailsViewIdPrefix}.{hashCode}",
            Presentation = new()
            {
                Flow = new()
                {
                    Flow = buttons.Select(WrapInFlow).ToList()
                }
            }
        };
    }

    private static ThumbnailFile GetThumbnail(MediaFile file, string assetsFolder, int thumbnailWidth, Media media)
    {
        var normalizedExtension = FileUtility.NormalizeExtension(media.Metadata.FileExtension);
        // SVG sources keep an SVG thumbnail; every other type gets a JPEG name, for example
        // "42_thumbnail.jpg" for media 42.
        var thumbnailExtension = normalizedExtension == "svg" ? "svg" : "jpg";
        var path = Path.Combine(assetsFolder, $"{media.Id}_thumbnail.{thumbnailExtension}");
        // The thumbnail entry keeps a reference to the source media file and carries the
        // configured width.
        return new(path, file, new(thumbnailWidth));
    }

    private static FlowType WrapInFlow(SyreriaMatbuttonType button)
    {
        // Each button sits alone in its own centred flow inside the view.
        return new()
        {
            Halign = "center",
            Material =
                {
                    new MaterialType
                    {
                        Matcontent = { button }
                    }
                }
        };
    }
}
