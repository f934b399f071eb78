using System.Collections;

namespace HtmlAgilityPack;

/// <summary>
///     Contains extension methods for the <see cref="HtmlDocument" /> class.
/// </summary>
public static class HtmlDocumentExtensions
{
    /// <summary>
    ///     Finds a list of <see cref="HtmlNode" /> instances matching a selection XPath.
    /// </summary>
    /// <param name="htmlDoc">The HTML document to search in.</param>
    /// <param name="xpath">The XPath selection statement.</param>
    /// <returns>
    ///     An <see cref="IEnumerable{T}" /> instance with all nodes matching the XPath, or an empty enumerable if no node
    ///     matched the XPath expression.
    /// </returns>
    public static IEnumerable<HtmlNode> SelectNodesOrEmpty(this HtmlDocument htmlDoc, string xpath) =>
        htmlDoc.DocumentNode.SelectNodesOrEmpty(xpath);

    /// <summary>
    ///     Removes attributes from the collection, if the condition is true.
    /// </summary>
    /// <param name="attributes">The attribute collection.</param>
    /// <param name="condition">A condition to remove a particular attribute.</param>
    public static void Remove(this HtmlAttributeCollection attributes, Func<HtmlAttribute, bool> condition) =>
        attributes.Where(condition)
            .ToList()
            .ForEach(x => x.Remove());
}
