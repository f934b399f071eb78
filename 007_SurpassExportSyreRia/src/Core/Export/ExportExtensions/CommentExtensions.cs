using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static class CommentExtensions
{
    public static void RemoveCommentsAndCDATA(this HtmlDocument htmlDoc)
    {
        // Looks at the children of every element plus the document node, so top-level comments are
        // also found. The list is collected before anything is removed.
        var elements = htmlDoc
            .SelectNodesOrEmpty("//*")
            .Append(htmlDoc.DocumentNode)
            .SelectMany(x => x.ChildNodes.Where(IsComment))
            .ToArray();

        foreach (var element in elements)
        {
            element.Remove();
        }
    }

    private static bool IsComment(this HtmlNode node) => node.NodeType == HtmlNodeType.Comment;
}
