namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Normalizes non-standard whitespace (nbsp, emsp, ensp, newline) to standard spaces and trims the content.
/// </summary>
public sealed class WhitespaceNormalizer : IHtmlSanitizer
{
    /// <summary>
    /// Only the three named entities are replaced. ReplaceLineEndings turns each CR, LF or CRLF
    /// into one space, so "a\r\nb" becomes "a b"; Normalize applies NFC.
    /// </summary>
    public string Process(string input)
    {
        return string.IsNullOrEmpty(input) ? string.Empty : input
            .Replace("&nbsp;", " ")
            .Replace("&emsp;", " ")
            .Replace("&ensp;", " ")
            .ReplaceLineEndings(" ")
            .Trim()
            .Normalize();
    }
}
