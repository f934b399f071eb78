namespace Surpass.Export.Spreadsheet;

/// <summary>
/// One piece of content: text, MathML or a media file. Text is settable so that it can be
/// sanitized in place.
/// </summary>
public record MultimediaComponent
{
    public string? Text { get; set; }

    public string? MathMl { get; init; }

    public Media? Media { get; init; }
}
