/*
 * Wraps the document's current top-level nodes in a single syreria_html element, which declares
 * the QTI ASI namespace as default and binds the prefix m to MathML.
 */
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

internal static class DocumentRootExtensions
{
    public static void AddDocumentRootWithNamespaces(this HtmlDocument htmlDoc)
    {
        var SyreRiaHtmlElement = htmlDoc.CreateElement("syreria_html");
        SyreRiaHtmlElement.SetAttributeValue("xmlns", "http://www.imsglobal.org/xsd/ims_qtiasiv1p2");
        SyreRiaHtmlElement.SetAttributeValue("xmlns:m", "http://www.w3.org/1998/Math/MathML");

        // The old top-level nodes are added to the wrapper first; the root is then cleared so that
        // the wrapper is its only child.
        SyreRiaHtmlElement.AppendChildren(htmlDoc.DocumentNode.ChildNodes);

        htmlDoc.DocumentNode.RemoveAllChildren();
        htmlDoc.DocumentNode.AppendChild(SyreRiaHtmlElement);
    }
}
