/*
 * Maps a vue-namespace outcomes_processing element and a scoremodel attribute. It reuses the QTI
 * outcomes, map_output, objects_condition and processing_parameter types as repeated children in
 * the QTI namespace. Its XmlType name matches Outcomes_ProcessingType's but sits in another
 * namespace, so the serializer keeps the two types apart. Unlike that type, it allows several
 * outcomes and has no Specified properties, qticomment or feedback tests.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("outcomes_processingType", Namespace = "http://www.vue.com/schemas")]
[System.Xml.Serialization.XmlRootAttribute("outcomes_processing", Namespace = "http://www.vue.com/schemas")]
public class SyreriaOutcomesProcessingType
{
    /// <summary>
    /// All four lists start empty and have public setters; assigning null simply stops their
    /// elements from being written.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<OutcomesType> _outcomes = new();

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Map_OutputType> _map_Output = new();

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Objects_ConditionType> _objects_Condition = new();

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Processing_ParameterType> _processing_Parameter = new();

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("scoremodel")]
    public string? Scoremodel
    {
        // A null value leaves the scoremodel attribute out.
        get;
        set;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("outcomes", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public System.Collections.Generic.List<OutcomesType> Outcomes
    {
        // Each OutcomesType is written as its own outcomes child in the QTI namespace, in list
        // order.
        get => _outcomes;
        set => _outcomes = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("map_output", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public System.Collections.Generic.List<Map_OutputType> Map_Output
    {
        // These come after every outcomes element, because members are written in declaration
        // order.
        get => _map_Output;
        set => _map_Output = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("objects_condition", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public System.Collections.Generic.List<Objects_ConditionType> Objects_Condition
    {
        get => _objects_Condition;
        set => _objects_Condition = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("processing_parameter", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public System.Collections.Generic.List<Processing_ParameterType> Processing_Parameter
    {
        get => _processing_Parameter;
        set => _processing_Parameter = value;
    }
}
