/*
 * A hotspot question: its hotspot type, its zone points and the background image it is answered
 * on.
 */
namespace Surpass.Export.SyreRia;

public record HotspotQuestion : Question
{
    public HotspotType HotspotType { get; init; }

    public IEnumerable<HotspotZonePoint> HotspotZonePoints { get; init; } = [];

    public BackgroundImage BackgroundImage { get; init; } = null!;
}
