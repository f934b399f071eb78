/*
 * One point of a hotspot zone and its position in the zone's order.
 */
namespace Surpass.Export.Spreadsheet;

public record HotspotZonePoint
{
    public int Order { get; init; }

    public HotspotPoint Point { get; init; } = new();
}
