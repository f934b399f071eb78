using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

public sealed class StemXml
{
    /// <summary>
    /// The element name is chosen by runtime type: only StemTextXml and StemMediaXml may appear.
    /// </summary>
    [XmlElement("stemText", typeof(StemTextXml))]
    [XmlElement("stemMedia", typeof(StemMediaXml))]
    public List<StemContent> Content { get; set; } = new();
}

[XmlType("stemMedia")]
public sealed class StemMediaXml : MediaXml
{
}

/// <summary>
/// Text runs, one element per style, and lists, in document order.
/// </summary>
public sealed class StemTextXml : StemContent
{
    [XmlElement("defaultText", typeof(DefaultText))]
    [XmlElement("boldText", typeof(BoldText))]
    [XmlElement("italicText", typeof(ItalicText))]
    [XmlElement("underlineText", typeof(UnderlineText))]
    [XmlElement("boldItalicText", typeof(BoldItalicText))]
    [XmlElement("boldUnderlineText", typeof(BoldUnderlineText))]
    [XmlElement("italicUnderlineText", typeof(ItalicUnderlineText))]
    [XmlElement("boldItalicUnderlineText", typeof(BoldItalicUnderlineText))]
    [XmlElement("numberedList", typeof(NumberedListXml))]
    [XmlElement("unorderedList", typeof(UnorderedListXml))]
    public List<InlineContent> Content { get; set; } = new();
}

/// <summary>
/// Holds text runs only: a list nested in a list item is flattened into its runs.
/// </summary>
public sealed class ListItemXml
{
    [XmlElement("defaultText", typeof(DefaultText))]
    [XmlElement("boldText", typeof(BoldText))]
    [XmlElement("italicText", typeof(ItalicText))]
    [XmlElement("underlineText", typeof(UnderlineText))]
    [XmlElement("boldItalicText", typeof(BoldItalicText))]
    [XmlElement("boldUnderlineText", typeof(BoldUnderlineText))]
    [XmlElement("italicUnderlineText", typeof(ItalicUnderlineText))]
    [XmlElement("boldItalicUnderlineText", typeof(BoldItalicUnderlineText))]
    public List<InlineContent> Content { get; set; } = new();
}
