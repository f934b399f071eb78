/*
 * Rewrites the document as text, replacing &nbsp; with its numeric form, stripping \x01, turning
 * line breaks into spaces, trimming, Unicode-normalizing, then reparsing.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static class CharactersNormalizerExtensions
{
    public static void Normalize(this HtmlDocument htmlDoc)
    {
        var normalized = htmlDoc.DocumentNode.OuterHtml
            .Replace("&nbsp;", "&#160;")
            .Replace("\x01", string.Empty)
            .ReplaceLineEndings(" ")
            .Trim()
            .Normalize();

        htmlDoc.LoadHtml(normalized);
    }
}
