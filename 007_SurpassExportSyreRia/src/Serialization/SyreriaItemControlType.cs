/*
 * Maps the vue itemcontrol element and its single scored attribute.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("itemcontrol", Namespace = "http://www.vue.com/schemas")]
public class SyreriaItemControlType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("scored")]
    public bool Scored
    {
        // There is no DefaultValue, so scored is always written, as "false" when never set.
        get;
        set;
    }
}
