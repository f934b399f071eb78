/*
 * Maps a referencematerial element: one split presentation and a list of item references, each of
 * which names an item by ident.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("referencematerial", Namespace = "http://www.vue.com/schemas")]
public class SyreriaReferencematerialType
{
    /// <summary>
    /// Backs ItemReference; the constructor starts it empty.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreriaItemreferenceType> _syreriaItemreference;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("splitpresentation")]
    public SyreriaSplitPresentationType SplitPresentation
    {
        // Null until assigned. With no Order attributes, splitpresentation is written before the
        // itemreference elements by declaration order alone.
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("itemreference")]
    public System.Collections.Generic.List<SyreriaItemreferenceType> ItemReference
    {
        // Each entry becomes one itemreference sibling, with no wrapper.
        get => _syreriaItemreference;
        set => _syreriaItemreference = value;
    }

    /// <remarks/>
    public SyreriaReferencematerialType() => _syreriaItemreference = new();
}
