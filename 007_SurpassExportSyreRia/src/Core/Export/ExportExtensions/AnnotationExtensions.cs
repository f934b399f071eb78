/*
 * Deletes every annotation element, with its content, anywhere in the document; matches are
 * gathered into an array before removal starts.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static class AnnotationExtensions
{
    public static void RemoveAnnotations(this HtmlDocument htmlDoc)
    {
        var elements = htmlDoc
            .SelectNodesOrEmpty("//annotation")
            .ToArray();

        foreach (var element in elements)
        {
            element.Remove();
        }
    }
}
