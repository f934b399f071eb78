/*
 * Base for exported item and item set XML, carrying their shared id and name attributes.
 */
using System.Xml.Serialization;

namespace Surpass.Export.AdobeInDesign;

public abstract class BaseItemXml
{
    [XmlAttribute("id")]
    public string Id { get; set; } = string.Empty;

    [XmlAttribute("name")]
    public string Name { get; set; } = string.Empty;
}
