/*
 * XML helpers used while exporting: XPath selection that never returns null, safe attribute
 * lookup, and tests on element names. They also convert nodes into the serialization types for
 * text, hosted images and table extensions.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;

using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

internal static class XmlExtensions
{
    public static IEnumerable<XmlNode> SelectNodesOrEmpty(this XmlNode node, string xpath)
        => node.SelectNodes(xpath)?.Cast<XmlNode>() ?? [];

    public static IEnumerable<XmlNode> SelectImages(this XmlNode node)
        => node.SelectNodesOrEmpty(".//*[local-name()='img']");

    public static bool TryGetAttribute(
        this XmlNode node,
        string name,
        [NotNullWhen(true)] out XmlAttribute? attribute)
    {
        // Nodes without an attributes collection, as well as missing attributes, both give false.
        attribute = node.Attributes?[name];
        return attribute is not null;
    }

    /// <summary>
    /// The comparison is exact and case-sensitive, so "TABLE" or a prefixed name does not count as
    /// a table.
    /// </summary>
    public static bool IsTable(this XmlNode node) => node.Name == "table";

    public static bool IsImage(this XmlNode node) => node.Name == "img";

    public static MatimageType ToHostedMatimage(this XmlNode image, string hostingBaseUrl)
    {
        var src = image.Attributes!["src"]!.Value;
        // Only the file name of src is kept and joined to the base with Path.Combine. For example,
        // base "assets" and src "a/b/123.png" give "assets" plus the path separator plus
        // "123.png".
        var fileName = Path.GetFileName(src);
        var uri = Path.Combine(hostingBaseUrl, fileName);
        return new MatimageType { Uri = uri, IsEmbedURI = false };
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
        return new SyreriaMatExtensionType
        {
            HtmlValue = { table.WrapWithCDataNode() }
        };
    }

    private static XmlNode WrapWithCDataNode(this XmlNode node)
    {
        // The table's whole outer XML becomes CDATA text, so it is carried as raw markup rather
        // than as parsed nodes.
        return node.OwnerDocument!.CreateCDataSection(node.OuterXml);
    }
}
