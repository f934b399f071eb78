/*
 * Question record holding a hotspot type, zone points and a background image.
 */
namespace Surpass.Export.Spreadsheet;

public record HotspotQuestion : Question
{
    public HotspotQuestion()
    {
        // Zone points default to empty so enumeration needs no null check.
        HotspotZonePoints = Array.Empty<HotspotZonePoint>();
    }

    public HotspotType HotspotType { get; init; }

    public IEnumerable<HotspotZonePoint> HotspotZonePoints { get; init; }

    public BackgroundImage BackgroundImage { get; init; }
}
