namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("outcomes_processingType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Xml.Serialization.XmlRootAttribute("outcomes_processing", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Outcomes_ProcessingType
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Objects_ConditionType> _objects_Condition;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Processing_ParameterType> _processing_Parameter;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Map_OutputType> _map_Output;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Outcomes_Feedback_TestType> _outcomes_Feedback_Test;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("qticomment")]
    public QticommentType? Qticomment
    {
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("outcomes")]
    public OutcomesType Outcomes
    {
        get;
        set;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("objects_condition")]
    public System.Collections.Generic.List<Objects_ConditionType> Objects_Condition
    {
        get => _objects_Condition;
        private set => _objects_Condition = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Objects_ConditionSpecified => Objects_Condition.Count != 0;

    /// <remarks/>
    public Outcomes_ProcessingType()
    {
        _objects_Condition = new();
        _processing_Parameter = new System.Collections.Generic.List<Processing_ParameterType>();
        _map_Output = new System.Collections.Generic.List<Map_OutputType>();
        _outcomes_Feedback_Test = new();
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("processing_parameter")]
    public System.Collections.Generic.List<Processing_ParameterType> Processing_Parameter
    {
        get => _processing_Parameter;
        private set => _processing_Parameter = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Processing_ParameterSpecified => Processing_Parameter.Count != 0;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("map_output")]
    public System.Collections.Generic.List<Map_OutputType> Map_Output
    {
        get => _map_Output;
        private set => _map_Output = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Map_OutputSpecified => Map_Output.Count != 0;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("outcomes_feedback_test")]
    public System.Collections.Generic.List<Outcomes_Feedback_TestType> Outcomes_Feedback_Test
    {
        get => _outcomes_Feedback_Test;
        private set => _outcomes_Feedback_Test = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Outcomes_Feedback_TestSpecified => Outcomes_Feedback_Test.Count != 0;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("scoremodel")]
    public string? Scoremodel
    {
        get;
        set;
    }
}
