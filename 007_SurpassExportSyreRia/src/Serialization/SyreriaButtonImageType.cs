/*
 * Maps a buttonimage element: an image uri, an embedding flag and the button state the image is
 * for, all written as attributes.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("buttonimage", Namespace = "http://www.vue.com/schemas")]
public class SyreriaButtonImageType
{
    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("uri")]
    public string Uri { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(true)]
    [System.Xml.Serialization.XmlAttributeAttribute("embedURI")]
    public bool IsEmbedURI { get; set; } = true;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("state")]
    public EvsanorButtonStateType State
    {
        // An enum is a value type, so this is never null and is always written; an unset instance
        // carries the enum's zero value. IsEmbedURI, by contrast, is left out while it stays true.
        get;
        set;
    }
}
