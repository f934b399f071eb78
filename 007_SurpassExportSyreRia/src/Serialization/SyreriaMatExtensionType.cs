/*
 * Maps a mat_extension element, a MatcontentType subclass that carries arbitrary XML child nodes
 * plus text content. Its name, organization and version attributes start from fixed values and are
 * always written, because none of them has a DefaultValue. System.Xml supplies the XmlNode type it
 * stores.
 */
using System.Xml;

namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("mat_extension", Namespace = "http://www.vue.com/schemas")]
public class SyreriaMatExtensionType : MatcontentType
{
    /// <summary>
    /// Starts as an empty list, so nodes can be appended at once.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<XmlNode> _htmlValue = new();

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Collections.Generic.List<XmlNode> HtmlValue
    {
        // XmlAnyElement writes each node as a raw child element under its own name and namespace.
        // This lets markup pass through without a mapped type of its own.
        get => _htmlValue;
        private set => _htmlValue = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    public string Name { get; set; } = "table";

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("organization")]
    public string Organization { get; set; } = "syreria";

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("version")]
    public string Version { get; set; } = "1.0.0";
}
