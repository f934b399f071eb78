/*
 * Removes comment nodes found directly under any element or under the document node itself.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static class CommentExtensions
{
    public static void RemoveCommentsAndCDATA(this HtmlDocument htmlDoc)
    {
        foreach (var node in htmlDoc.SelectNodesOrEmpty("//*")
                                    .Append(htmlDoc.DocumentNode)
                                    .SelectMany(x => x.ChildNodes.Where(IsComment))
                                    .ToArray())
        {
            node.Remove();
        }
    }

    private static bool IsComment(this HtmlNode node) => node.NodeType == HtmlNodeType.Comment;
}
