using System.Collections;

namespace HtmlAgilityPack;

/// <summary>
///     Contains extension methods for the <see cref="HtmlNode" /> class.
/// </summary>
public static class HtmlNodeExtensions
{
    /// <summary>
    ///     Clones a node including it's children.
    /// </summary>
    /// <param name="node">The node to clone.</param>
    /// <param name="children">Children to include to the cloned node.</param>
    /// <returns>A cloned node including the children using the <paramref name="children" /> parameter.</returns>
    public static HtmlNode Clone(this HtmlNode node, IEnumerable<HtmlNode> children)
    {
        // Copies the node without its children, so only the given children end up in the clone.
        var clone = node.CloneNode(false);
        foreach (var child in children)
        {
            clone.AppendChild(child);
        }

        return clone;
    }

    /// <summary>
    ///     Replaces child nodes with given list.
    /// </summary>
    /// <param name="node">The parent node that holds the childs.</param>
    /// <param name="children">The new children to be placed into the given node.</param>
    public static void ReplaceChildren(this HtmlNode node, IEnumerable<HtmlNode> children)
    {
        // Old children are cleared before the new ones are enumerated, so children must not be a
        // lazy query over this node's own ChildNodes, or it will see an empty list.
        node.ChildNodes.Clear();

        foreach (var child in children)
        {
            node.AppendChild(child);
        }
    }

    /// <summary>
    ///     Finds a list of <see cref="HtmlNode" /> instances matching a selection XPath.
    /// </summary>
    /// <param name="node">The node to search in.</param>
    /// <param name="xpath">The XPath selection statement.</param>
    /// <returns>
    ///     An <see cref="IEnumerable{T}" /> instance with all nodes matching the XPath, or enumerable empty if no node
    ///     matched the XPath expression.
    /// </returns>
    public static IEnumerable<HtmlNode> SelectNodesOrEmpty(this HtmlNode node, string xpath)
    {
        // SelectNodes returns null rather than an empty collection when nothing matches, so
        // callers can always enumerate the result.
        var nodeCollection = node.SelectNodes(xpath);
        return nodeCollection ?? Enumerable.Empty<HtmlNode>();
    }
}
