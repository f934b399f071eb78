/*
 * XML shape of one exported item: type and identity attributes, an optional question number, the
 * stem, item-level media images and optional answer options.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

[XmlType("mediaImage")]
public sealed class ItemMediaXml : MediaXml
{
}

[XmlRoot("item")]
public sealed class ItemXml : BaseItemXml
{
    /// <summary>
    /// Left null for pages, which leaves the element out.
    /// </summary>
    [XmlElement("questionNumber")]
    public string? Number { get; set; }

    [XmlElement("answerOptions")]
    public AnswerOptionsXml? AnswerOptions { get; set; }

    [XmlAttribute("type")]
    public string Type { get; set; } = string.Empty;

    [XmlElement("stem")]
    public StemXml Stem { get; set; } = new();

    [XmlElement("mediaImage")]
    public List<ItemMediaXml> MediaImages { get; set; } = new();
}
