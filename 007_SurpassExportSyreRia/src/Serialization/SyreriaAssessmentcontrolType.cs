/*
 * Maps the vue-namespace assessmentcontrol element, whose one flag becomes the
 * default_hotkeys_enabled attribute.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute("assessmentcontrol", Namespace = "http://www.vue.com/schemas")]
public class SyreriaAssessmentcontrolType
{
    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(false)]
    [System.Xml.Serialization.XmlAttributeAttribute("default_hotkeys_enabled")]
    public bool DefaultHotkeysEnabled
    {
        // With DefaultValue(false) the serializer leaves the attribute out while false, so only
        // true is written.
        get;
        set;
    }
}
