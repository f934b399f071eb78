/*
 * Top-level XML document holding exported items and item sets in list order.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

[XmlRoot("root")]
public sealed class RootXml
{
    [XmlElement("item", typeof(ItemXml))]
    [XmlElement("itemSet", typeof(ItemSetXml))]
    public List<BaseItemXml> Items { get; set; } = new();
}
