/*
 * Builds the hotspot response element for a question, along with the files it points to.
 * CreateHotspot exports the background image and scales the zone points down when the image is
 * taller than the configured maximum. It then asks the file generator for the .hsp file of those
 * points. Export wraps the render element in a single-cardinality response whose ident is
 * PublishId plus the suffix, and returns it with both files.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class HotspotResponseExporter : IHotspotResponseExporter
{
    private readonly IMediaExporter _mediaExporter;

    private readonly IHotspotFileGenerator _hspFileGenerator;

    public HotspotResponseExporter(IMediaExporter mediaExporter, IHotspotFileGenerator hspFileGenerator)
    {
        _mediaExporter = mediaExporter;
        _hspFileGenerator = hspFileGenerator;
    }

    public HotspotResponseExportResult Export(HotspotQuestion item, ExportSettings settings, string responseSuffix)
    {
        (SyreriaRenderHotspot hotspot, IEnumerable<FileEntry> files) = CreateHotspot(item, settings);
        Response_LidType response = new()
        {
            Ident = item.PublishId + responseSuffix,
            Rcardinality = Response_LidTypeRcardinality.Single,
            EvsanorHotspot = hotspot
        };

        return new HotspotResponseExportResult(response, files);
    }

    private (SyreriaRenderHotspot, IEnumerable< FileEntry >) CreateHotspot(HotspotQuestion source, ExportSettings settings)
    {
        Media backgroundImage = source.BackgroundImage.MediaItem;

        // A failed image export stops the whole hotspot export with an exception rather than
        // producing a file without its image.
        if (!_mediaExporter.TryExport(backgroundImage, settings, out MediaExportResult mediaResult))
        {
            throw new InvalidOperationException("Unable to export hotspot");
        }

        if (TryScaleHotspotPoints(source, settings, out IEnumerable<HotspotZonePoint> points))
        {
            // The with expression makes a changed copy, so only this local copy carries the scaled
            // points and the caller's question stays as it was.
            source = source with
            {
                HotspotZonePoints = points
            };
        }

        InMemoryFile hspFile = _hspFileGenerator.Generate(source.HotspotZonePoints, settings.AssetsLocalPath,
            $"{source.PublishId}_{backgroundImage.Id}");
        SyreriaRenderHotspot hotspot = new()
        {
            Maxnumber = "1",
            Minnumber = "1",
            BackgroundImageUri = mediaResult.File.RelativePath,
            HotspotUri = hspFile.RelativePath
        };
        return (hotspot, new FileEntry[]
        {
            mediaResult.File,
            hspFile
        });
    }

    private static bool TryScaleHotspotPoints(HotspotQuestion question, ExportSettings settings, out IEnumerable<HotspotZonePoint> scaledPoints)
    {
        if (!(question.BackgroundImage?.Height).HasValue)
        {
            throw new InvalidOperationException("Background image doesn't have a height specified");
        }
            
        // Points are left unscaled when no maximum height is set or the image already fits within
        // it.
        if (!settings.ImageMaxHeight.HasValue ||
            question.BackgroundImage.Height <= settings.ImageMaxHeight)
        {
            scaledPoints = Array.Empty<HotspotZonePoint>();
            return false;
        }
            
        // Example: a height of 800 with a maximum of 600 gives 0.75, so a point at (100, 200)
        // becomes (75, 150), and Order is kept.
        double ratio = settings.ImageMaxHeight.Value / (double)question.BackgroundImage.Height.Value;
        scaledPoints = question.HotspotZonePoints
                .Select(x => new HotspotZonePoint
                {
                    Point = new HotspotPoint
                    {
                        Left = x.Point.Left * ratio,
                        Top = x.Point.Top * ratio,
                    },
                    Order = x.Order
                })
                .ToArray();
        return true;
    }
}
