/*
 * Base for media references written as stem content with an href attribute.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

public abstract class MediaXml : StemContent
{
    [XmlAttribute("href")]
    public string Href { get; set; } = string.Empty;
}
