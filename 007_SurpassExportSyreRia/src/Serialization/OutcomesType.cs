namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("outcomesType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Xml.Serialization.XmlRootAttribute("outcomes", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class OutcomesType
{
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<DecvarType> _decvar;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<InterpretvarType> _interpretvar;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("qticomment")]
    public QticommentType? Qticomment
    {
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("decvar")]
    public System.Collections.Generic.List<DecvarType> Decvar
    {
        get => _decvar;
        private set => _decvar = value;
    }

    /// <remarks/>
    public OutcomesType()
    {
        _decvar = new();
        _interpretvar = new();
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("interpretvar")]
    public System.Collections.Generic.List<InterpretvarType> Interpretvar
    {
        get => _interpretvar;
        private set => _interpretvar = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool InterpretvarSpecified => Interpretvar.Count != 0;
}
