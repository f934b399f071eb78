/*
 * Small XML helpers used by the SyreRia exporters to find images, read attributes, test node names
 * and wrap nodes into serialized material content.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using Serialization = Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia
{
    internal static class XmlExtensions
    {
        /// <summary>
        /// A null result from SelectNodes becomes an empty sequence, so callers can enumerate
        /// without null checks.
        /// </summary>
        public static IEnumerable<XmlNode> SelectNodesOrEmpty(this XmlNode node, string xpath) =>
            node.SelectNodes(xpath)?.Cast<XmlNode>() ?? Enumerable.Empty<XmlNode>();

        /// <summary>
        /// Matching on local-name finds img elements at any depth whatever their namespace, unlike
        /// IsImage, which compares the node name exactly.
        /// </summary>
        public static IEnumerable<XmlNode> SelectImages(this XmlNode node) => node.SelectNodesOrEmpty(".//*[local-name()='img']");

        public static bool TryGetAttribute(this XmlNode node, string name, [NotNullWhen(true)] out XmlAttribute? attribute)
        {
            attribute = node.Attributes?[name];
            return attribute is not null;
        }

        public static bool IsTable(this XmlNode node) => node.Name == "table";

        public static bool IsImage(this XmlNode node) => node.Name == "img";

        public static Serialization.MatimageType ToHostedMatimage(this XmlNode image, string hostingBaseUrl)
        {
            // Only the file name is kept. For example, base "assets" and src "img/123.png" give
            // "assets/123.png", with forward slashes on every platform.
            var srcFileName = Path.GetFileName(image.Attributes!["src"]!.Value);
            var uri = Path.Combine(hostingBaseUrl, srcFileName).Replace('\\', '/');

            return new() { Uri = uri, IsEmbedURI = false };
        }

        public static Serialization.MattextType ToMattext(this IEnumerable<XmlNode> html)
        {
            var mattext = new Serialization.MattextType { Texttype = "text/html" };
            mattext.HtmlValue.AddRange(html);
            return mattext;
        }

        /// <summary>
        /// The table's full markup, including its own tag, is put into a CDATA section from the
        /// same owner document, so it is kept as raw text rather than as child elements.
        /// </summary>
        public static Serialization.SyreriaMatExtensionType ToMatextension(this XmlNode table) =>
            new() { HtmlValue = { table.WrapWithCDataNode() } };

        private static XmlNode WrapWithCDataNode(this XmlNode node) => node.OwnerDocument!.CreateCDataSection(node.OuterXml);
    }
}
