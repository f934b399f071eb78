using HtmlAgilityPack;

namespace Surpass.Export.ExamsHtml;

internal static class HtmlUtils
{
    public static string RemoveOuterParagraphIfNoAttributes(string html)
    {
        var doc = new HtmlDocument();
        doc.LoadHtml(html);

        // If there's more than one node, we're not going to clip anything
        if (doc.DocumentNode.ChildNodes.Count != 1)
        {
            return html;
        }

        var node = doc.DocumentNode.ChildNodes[0];
        if (node is { Name: "p", HasAttributes: false })
        {
            // Returns the paragraph's inner markup as parsed, so nested tags are kept and the
            // surrounding whitespace of the input is dropped.
            return node.InnerHtml;
        }

        return html;
    }
}
