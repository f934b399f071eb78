/*
 * Point given by Top and Left doubles, both of which default to zero.
 */
namespace Surpass.Export.Spreadsheet;

public record HotspotPoint
{
    public HotspotPoint()
    {
    }

    public double Top { get; init; }

    public double Left { get; init; }
}
