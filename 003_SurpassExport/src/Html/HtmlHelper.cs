using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Surpass.Export.Html;

/// <summary>
///     Contains all HTML helper methods.
/// </summary>
public static class HtmlHelper
{
    /// <summary>
    ///     Checks if an HTML node is an embedded image and gets its media id and extension.
    /// </summary>
    /// <param name="html">The HTML node to use as source.</param>
    /// <param name="mediaId">Media ID of the image.</param>
    /// <param name="fileExtension">Extension of the file.</param>
    /// <returns>True if image is an embedded image and extracting media ID and file extension were successful.</returns>
    public static bool TryGetSurpassImageMetadata(HtmlNode html, out long mediaId,
        [NotNullWhen(true)] out string? fileExtension)
    {
        mediaId = 0;
        fileExtension = null;

        // The name check is exact and case-sensitive.
        if (html.Name != "img")
        {
            return false;
        }

        // The expected id form is "<number>-embeddedImageMediaId". For example,
        // "1234-embeddedImageMediaId" gives 1234.
        var idString = html.Attributes.FirstOrDefault(x => x.Name == "id")?.Value;

        if (idString == null || !TryParseId(idString, out mediaId))
        {
            return false;
        }

        // If this step fails, mediaId keeps the parsed value even though false is returned.
        if (!TryGetImageExtensionFromSrc(html, out fileExtension))
        {
            return false;
        }

        return true;
    }

    private static bool TryParseId(string idAttribute, out long id)
    {
        id = 0;

        var index = idAttribute.IndexOf("-embeddedImageMediaId");
        if (index == -1)
        {
            return false;
        }

        // Only the text before the marker is parsed, and anything after it is ignored.
        if (!long.TryParse(idAttribute.Remove(index), out id))
        {
            return false;
        }

        return true;
    }

    private static bool TryGetImageExtensionFromSrc(HtmlNode image, [NotNullWhen(true)] out string? extension)
    {
        extension = null;
        if (!image.Attributes.Any(x => x.Name == "src"))
        {
            return false;
        }

        var src = image.Attributes["src"].Value;

        var extensionStartIndex = src.LastIndexOf('.');
        if (extensionStartIndex == -1)
        {
            return false;
        }

        // The extension keeps its leading dot and everything after the last dot: "pic.png" gives
        // ".png", and "pic.png?v=2" gives ".png?v=2".
        extension = src[extensionStartIndex..];
        return true;
    }

    /// <summary>
    ///     Converts a HTML size to a pixel size.
    /// </summary>
    /// <param name="size">The size to convert.</param>
    /// <param name="sizePx">The resulting size in pixels.</param>
    /// <returns>True if the conversion was successful.</returns>
    public static bool TryConvertToPixels(string size, out double sizePx)
    {
        var match = GetSizePatternMatch(size);

        if (!match.Success || !double.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
        {
            sizePx = 0;
            return false;
        }

        // A pt is 0.75 px, so 12pt gives 16. An em assumes a 16 px base, so 1.5em gives 24. Px
        // values are not rounded.
        switch (match.Groups[2].Value.ToLowerInvariant())
        {
            case "px":
                sizePx = value;
                return true;
            case "pt":
                sizePx = Math.Round(value / 0.75, 2);
                return true;
            case "em":
                sizePx = Math.Round(value * 16.0, 2);
                return true;
            default:
                sizePx = 0;
                return false;
        }
    }

    /// <summary>
    ///     Attepmpts to extract the value part and the unit part of an HTML size.
    /// </summary>
    /// <param name="size">The string to match against.</param>
    /// <returns>Matched contents.</returns>
    public static Match GetSizePatternMatch(string size)
    {
        // The pattern is not anchored, so the first number anywhere matches. The unit group tries
        // whitespace before letters, so "10 px" captures a space and fails conversion, as does a
        // bare "10".
        const string size_regex = @"([\d.]+)(\s|$|\w+|\%+)";
        var regex = new Regex(size_regex);
        return regex.Match(size);
    }
}
