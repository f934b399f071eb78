namespace Surpass.Export.SyreRia;

/// <summary>
/// A point on the background image, in pixels from its top left corner.
/// </summary>
public record HotspotPoint
{
    public double Top { get; init; }

    public double Left { get; init; }
}
