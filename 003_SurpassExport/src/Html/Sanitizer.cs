/*
 * Deletes each annotation element the XPath query matches from the HTML tree.
 */
using HtmlAgilityPack;

namespace Surpass.Export.Html;

/// <summary>
///     Contains methods for sanitizing nodes.
/// </summary>
public static class Sanitizer
{
    public static void RemoveInlineComments(HtmlNode html)
    {
        var comments = html.SelectNodes("//annotation");

        // SelectNodes returns null, not an empty list, when nothing matches.
        if (comments is null)
        {
            return;
        }

        foreach (var comment in comments)
        {
            comment.Remove();
        }
    }
}
