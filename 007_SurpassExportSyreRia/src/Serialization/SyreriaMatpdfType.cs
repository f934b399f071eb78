/*
 * Maps a matpdf element, a MatcontentType subclass that points at a document by uri and has
 * optional size attributes. The uri is written even when empty; embedURI is written only when
 * false.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("matpdf", Namespace = "http://www.vue.com/schemas")]
public class SyreriaMatpdfType : MatcontentType
{
    /// <summary>
    /// Height and width are free-form strings, left out of the output while null.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("height")]
    public string? Height
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("width")]
    public string? Width
    {
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("uri")]
    public string Uri { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(true)]
    [System.Xml.Serialization.XmlAttributeAttribute("embedURI")]
    public bool IsEmbedURI { get; set; } = true;
}
