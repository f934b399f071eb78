namespace Surpass.Export.SyreRia;

/// <summary>
/// The image a hotspot question is answered on, with its displayed size when one is set.
/// </summary>
public record BackgroundImage
{
    public int? Height { get; init; }

    public int? Width { get; init; }

    public required Media MediaItem { get; init; }
}
