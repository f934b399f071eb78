/*
 * Maps a scalefactors element that wraps a flat list of scalefactor children.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("scalefactorsType", Namespace = "http://www.vue.com/schemas")]
[System.Xml.Serialization.XmlRootAttribute("scalefactors", Namespace = "http://www.vue.com/schemas")]
public class SyreRiaScalefactorsType
{
    /// <summary>
    /// Set here and again in the constructor; an instance starts with the constructor's empty list.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreRiaScalefactorType> _factors = new();

    /// <summary>
    /// Each factor becomes a scalefactor sibling in list order; an empty list writes a bare
    /// scalefactors element.
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("scalefactor")]
    public System.Collections.Generic.List<SyreRiaScalefactorType> Factors
    {
        get => _factors;
        set => _factors = value;
    }

    public SyreRiaScalefactorsType() => _factors = new();
}
