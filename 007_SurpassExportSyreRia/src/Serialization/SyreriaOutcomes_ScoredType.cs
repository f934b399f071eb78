/*
 * Maps the vue outcomes_scored element, which has its own XmlType name and carries a single scored
 * flag.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("outcomes_scoredType", Namespace = "http://www.vue.com/schemas")]
[System.Xml.Serialization.XmlRootAttribute("outcomes_scored", Namespace = "http://www.vue.com/schemas")]
public class SyreriaOutcomes_ScoredType
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("scored")]
    public bool Scored
    {
        // This is always written, since no DefaultValue is given; an unset instance yields
        // scored="false".
        get;
        set;
    }
}
