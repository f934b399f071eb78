/*
 * XML shapes for answer options: each option holds an optional label followed by text or media
 * content, with media written as optionMedia.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

[XmlRoot("answerOptions")]
public class AnswerOptionsXml
{
    [XmlElement("option")]
    public List<OptionXml> Options { get; set; } = new();
}

[XmlType("optionMedia")]
public sealed class OptionMediaXml : MediaXml
{
}

public class OptionXml
{
    /// <summary>
    /// Once one member uses Order, XmlSerializer requires it on every element member; here it keeps
    /// the label ahead of the content.
    /// </summary>
    [XmlElement("optionLabel", Order = 0)]
    public string? OptionLabel { get; set; }
    
    [XmlElement("optionText", typeof(StemTextXml), Order = 1)]
    [XmlElement("optionMedia", typeof(OptionMediaXml), Order = 1)]
    public List<StemContent> Content { get; set; } = new();
}
