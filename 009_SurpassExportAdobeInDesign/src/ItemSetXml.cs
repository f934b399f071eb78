/*
 * XML shapes for an item set: a node with optional shared content, followed by child items or
 * nested item sets, each written under the element name that matches its runtime type.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

[XmlRoot("itemSet")]
public class ItemSetXml : BaseItemXml
{
    [XmlElement("sharedContent")]
    public SharedContentXml? SharedContent { get; set; }

    [XmlElement("item", typeof(ItemXml))]
    [XmlElement("itemSet", typeof(ItemSetXml))]
    public List<BaseItemXml> Items { get; set; } = new();
}

public class SharedContentXml
{
    /// <summary>
    /// Defaults to "Supporting Content".
    /// </summary>
    [XmlAttribute("type")]
    public string Type { get; set; } = "Supporting Content";

    [XmlElement("sharedStemText", typeof(StemTextXml))]
    [XmlElement("sharedStemMedia", typeof(StemMediaXml))]
    public List<StemContent> Content { get; set; } = new();
}
