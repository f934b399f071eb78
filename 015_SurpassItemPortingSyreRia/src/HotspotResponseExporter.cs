/*
 * Builds a hotspot response that takes a single answer from a hotspot question. It exports the
 * background image through the media exporter, scales the zone points down when the image is
 * taller than the configured maximum height, and generates a hotspot file from those points. The
 * response refers to both files by relative path, and both files are returned with it.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.SyreRia;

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
        var (hotspot, files) = CreateHotspot(item, settings);

        return new(new()
        {
            Ident = $"{item.PublishId}{responseSuffix}",
            EvsanorHotspot = hotspot,
            Rcardinality = Response_LidTypeRcardinality.single
        }, files);
    }

    private (SyreriaRenderHotspot, IEnumerable<FileEntry>) CreateHotspot(HotspotQuestion source, ExportSettings settings)
    {
        var media = source.BackgroundImage.MediaItem;
        // A failed image export stops the whole export with an exception.
        if (!_mediaExporter.TryExport(media, settings, out var imageResult))
        {
            throw new InvalidOperationException("Unable to export hotspot");
        }

        if (TryScaleHotspotPoints(source, settings, out var scaledPoints))
        {
            // The `with` expression copies the question, so only the copy carries the scaled
            // points that the file generator receives.
            source = source with { HotspotZonePoints = scaledPoints };
        }

        var hspFile = _hspFileGenerator.Generate(source.HotspotZonePoints, settings.AssetsLocalPath, $"{source.PublishId}_{media.Id}");

        return (new()
        {
            BackgroundImageUri = imageResult.File.RelativePath,
            HotspotUri = hspFile.RelativePath,
            Maxnumber = "1",
            Minnumber = "1"
        }, new[] { imageResult.File, hspFile });
    }

    private static bool TryScaleHotspotPoints(HotspotQuestion question, ExportSettings settings, out IEnumerable<HotspotZonePoint> scaledPoints)
    {
        // A missing image or height throws even when no maximum height is set.
        var height = question.BackgroundImage?.Height ?? throw new InvalidOperationException("Background image doesn't have a height specified");

        if (settings.ImageMaxHeight is null || question.BackgroundImage.Height <= settings.ImageMaxHeight)
        {
            scaledPoints = Array.Empty<HotspotZonePoint>();
            return false;
        }

        // For a maximum of 600 and an image height of 1200, the ratio is 0.5, so a point at (300,
        // 400) becomes (150, 200) and keeps its Order.
        var ratio = (double)settings.ImageMaxHeight / question.BackgroundImage.Height.Value;

        scaledPoints = question.HotspotZonePoints
            .Select(x => new HotspotZonePoint { Point = new() { Left = x.Point.Left * ratio, Top = x.Point.Top * ratio }, Order = x.Order })
            .ToArray();

        return true;
    }
}

public record HotspotResponseExportResult(Response_LidType HotspotResponse, IEnumerable<FileEntry> Files);
