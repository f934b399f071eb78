/*
 * Serializes an HTML document to XML-compatible text and loads that text into an XmlDocument.
 */
using System.Xml;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia.Core.Export.ExportExtensions;

public static class HtmlDocumentExtensions
{
    /// <summary>
    /// Temporarily makes img self-closing and keeps XML namespaces, then restores both. The lock on
    /// the static ElementsFlags matters because that flag affects every document being serialized.
    /// </summary>
    public static string SaveAsString(this HtmlDocument htmlDoc)
    {
        lock (htmlDoc)
        lock (HtmlNode.ElementsFlags)
        {
            var prev = HtmlNode.ElementsFlags["img"];
            var preserve = htmlDoc.OptionPreserveXmlNamespaces;

            HtmlNode.ElementsFlags["img"] = HtmlElementFlag.Closed;
            htmlDoc.OptionPreserveXmlNamespaces = true;

            var result = htmlDoc.DocumentNode.OuterHtml;

            HtmlNode.ElementsFlags["img"] = prev;
            htmlDoc.OptionPreserveXmlNamespaces = preserve;

            return result;
        }
    }

    public static XmlDocument SaveAsXml(this HtmlDocument htmlDoc)
    {
        var htmlString = htmlDoc.SaveAsString();
        var xml = new XmlDocument();
        // LoadXml throws XmlException if the text is not well-formed XML.
        xml.LoadXml(htmlString);
        return xml;
    }
}
