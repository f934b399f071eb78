/*
 * Maps a reporting_group element with an ident, an optional title and any number of
 * outcomes_processing children. Ident has no initializer, so it must be assigned before its
 * attribute can appear.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("reporting_groupType", Namespace = "http://www.vue.com/schemas")]
[System.Xml.Serialization.XmlRootAttribute("reporting_group", Namespace = "http://www.vue.com/schemas")]
public class SyreriaReportingGroupType
{
    /// <summary>
    /// Initialized empty, so processing blocks can be added without a null check.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreriaOutcomesProcessingType> _outcomes_Processing = new();

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("ident")]
    public string Ident { get; set; }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("title")]
    public string? Title
    {
        // A null title leaves the attribute out.
        get;
        set;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("outcomes_processing", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public System.Collections.Generic.List<SyreriaOutcomesProcessingType> Outcomes_Processing
    {
        // Each item is written as outcomes_processing in the QTI namespace, overriding the vue
        // namespace that the type declares; its own children keep their QTI namespace.
        get => _outcomes_Processing;
        set => _outcomes_Processing = value;
    }
}
