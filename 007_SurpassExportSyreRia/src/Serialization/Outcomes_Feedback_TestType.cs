namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("outcomes_feedback_testType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Xml.Serialization.XmlRootAttribute("outcomes_feedback_test", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Outcomes_Feedback_TestType
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<DisplayfeedbackType> _displayfeedback;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("test_variable")]
    public Test_VariableType Test_Variable
    {
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("displayfeedback")]
    public System.Collections.Generic.List<DisplayfeedbackType> Displayfeedback
    {
        get => _displayfeedback;
        private set => _displayfeedback = value;
    }

    /// <remarks/>
    public Outcomes_Feedback_TestType() =>
        _displayfeedback = new();

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("title")]
    public string? Title
    {
        get;
        set;
    }
}
