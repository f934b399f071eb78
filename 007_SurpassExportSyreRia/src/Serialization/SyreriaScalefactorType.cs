/*
 * Maps one scalefactor element: a factor string and a flag that marks it as the default.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("scalefactorType", Namespace = "http://www.vue.com/schemas")]
[System.Xml.Serialization.XmlRootAttribute("scalefactor", Namespace = "http://www.vue.com/schemas")]
public class SyreRiaScalefactorType
{
    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("factor")]
    public string Factor { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    [System.Xml.Serialization.XmlAttributeAttribute("default")]
    public bool IsDefault
    {
        // DefaultValue(false) drops the attribute for non-defaults. So factor "1.5" with IsDefault
        // true writes default="true", but with false it writes only factor.
        get;
        set;
    }
}
