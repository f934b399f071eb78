/*
 * Maps a vue list element that holds a flat run of entry child elements, each carrying its text.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("list", Namespace = "http://www.vue.com/schemas")]
public class SyreriaListType
{
    /// <summary>
    /// Backs EvsanorEntryField; the constructor supplies an empty list.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreriaEntryType> _syreriaentryfield;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("entry")]
    public System.Collections.Generic.List<SyreriaEntryType> EvsanorEntryField
    {
        // Each item becomes its own entry sibling with no wrapper element; an empty list writes
        // none.
        get => _syreriaentryfield;
        set => _syreriaentryfield = value;
    }

    /// <remarks/>
    public SyreriaListType() => _syreriaentryfield = new();
}
