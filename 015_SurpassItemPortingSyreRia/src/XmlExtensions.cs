/*
 * XPath and attribute helpers, plus converters that turn HTML nodes into export material: images
 * into hosted URI references, node runs into HTML mattext, and tables into extensions that carry
 * the table markup as CDATA.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.SyreRia;

internal static class XmlExtensions
{
    public static IEnumerable<XmlNode> SelectNodesOrEmpty(this XmlNode node, string xpath)
    {
        return node.SelectNodes(xpath)?.Cast<XmlNode>() ?? Enumerable.Empty<XmlNode>();
    }

    public static IEnumerable<XmlNode> SelectImages(this XmlNode node)
    {
        // local-name() matches img elements at any depth, whatever their namespace prefix.
        return node.SelectNodesOrEmpty(".//*[local-name()='img']");
    }

    public static bool TryGetAttribute(this XmlNode node, string name, [NotNullWhen(true)]out XmlAttribute? attribute)
    {
        attribute = node.Attributes?[name];
        return attribute is not null;
    }

    public static bool IsTable(this XmlNode node) => node.Name == "table";

    public static bool IsImage(this XmlNode node) => node.Name == "img";

    public static MatimageType ToHostedMatimage(this XmlNode image, string hostingBaseUrl)
    {
        // Only the file name of src is kept, and a missing src throws. Base 'media' with src
        // 'a/b.png' gives 'media/b.png', and an empty base gives just 'b.png'.
        var filename = Path.GetFileName(image.Attributes["src"]!.Value);
        var uri = hostingBaseUrl.Length == 0 || hostingBaseUrl.EndsWith('/')
            ? hostingBaseUrl + filename
            : hostingBaseUrl + "/" + filename;
        return new MatimageType
        {
            Uri = uri,
            IsEmbedURI = false
        };
    }

    public static MattextType ToMattext(this IEnumerable<XmlNode> html)
    {
        var mattext = new MattextType
        {
            Texttype = "text/html"
        };
        mattext.HtmlValue.AddRange(html);
        return mattext;
    }

    public static SyreriaMatExtensionType ToMatextension(this XmlNode table)
    {
        return new SyreriaMatExtensionType {
            HtmlValue =
            {
                WrapWithCDataNode(table)
            }
        };
    }

    private static XmlNode WrapWithCDataNode(this XmlNode node)
    {
        // The CDATA section is created in the node's own document, so the node must belong to one.
        return node.OwnerDocument!.CreateCDataSection(node.OuterXml);
    }
}
