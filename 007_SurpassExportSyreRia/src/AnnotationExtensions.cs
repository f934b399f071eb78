/*
 * Removes every annotation element, at any depth, from a parsed HTML document.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static class AnnotationExtensions
{
    public static void RemoveAnnotations(this HtmlDocument htmlDoc)
    {
        // Snapshotting the matches into an array keeps the removals from changing the sequence
        // being iterated.
        foreach (var ann in htmlDoc.SelectNodesOrEmpty("//annotation").ToArray())
        {
            ann.Remove();
        }
    }
}
