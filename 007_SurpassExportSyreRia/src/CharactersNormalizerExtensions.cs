/*
 * Rewrites the document's markup as text and reparses it. It replaces &nbsp; with the numeric
 * &#160;, which XML accepts without a declared entity, drops \x01 characters, turns line breaks
 * into spaces, trims the ends and applies Unicode form C normalization.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static class CharactersNormalizerExtensions
{
    public static void Normalize(this HtmlDocument htmlDoc)
    {
        var content = htmlDoc.DocumentNode.OuterHtml
                                .Replace("&nbsp;", "&#160;")
                                .Replace("\x01", string.Empty)
                                .ReplaceLineEndings(" ")
                                .Trim()
                                .Normalize();

        htmlDoc.LoadHtml(content);
    }
}
