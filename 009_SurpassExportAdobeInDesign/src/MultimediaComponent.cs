namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// One piece of content: HTML text, MathML or a medium.
/// </summary>
public record MultimediaComponent
{
    public string? Text { get; init; }
    public string? MathMl { get; init; }
    public Media? Media { get; init; }
}

public record StemComponent : MultimediaComponent;
