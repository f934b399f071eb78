/*
 * Serializes an HTML document to a string with img flagged Closed and XML namespace prefixes
 * preserved, restoring both settings afterwards. It can also load that string into an XmlDocument.
 */
using System.Xml;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public static class HtmlDocumentExtensions
{
    public static string SaveAsString(this HtmlDocument htmlDoc)
    {
        var content = string.Empty;

        lock (htmlDoc)
        {
            // ElementsFlags is a static dictionary shared by every HtmlDocument, so the temporary
            // img change is made under a lock on it.
            lock (HtmlNode.ElementsFlags)
            {
                var imgFlags = HtmlNode.ElementsFlags["img"];
                var htmlDocIsPreservingNamespaces = htmlDoc.OptionPreserveXmlNamespaces;

                HtmlNode.ElementsFlags["img"] = HtmlElementFlag.Closed;
                htmlDoc.OptionPreserveXmlNamespaces = true;
                content = htmlDoc.DocumentNode.OuterHtml;
                HtmlNode.ElementsFlags["img"] = imgFlags;
                htmlDoc.OptionPreserveXmlNamespaces = htmlDocIsPreservingNamespaces;
            }
        }

        return content;
    }

    public static XmlDocument SaveAsXml(this HtmlDocument htmlDoc)
    {
        var content = htmlDoc.SaveAsString();
        var xmlDoc = new XmlDocument();

        // LoadXml throws an XmlException if the serialized markup is not well-formed XML.
        xmlDoc.LoadXml(content);

        return xmlDoc;
    }
}
