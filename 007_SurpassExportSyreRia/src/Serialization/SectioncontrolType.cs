using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Export.SyreRia.Serialization;

#pragma warning disable CS1591
/// <remarks/>
[GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[Serializable]
[DesignerCategory("code")]
[DebuggerStepThrough]
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "sectioncontrolType")]
[XmlRoot("sectioncontrol", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class SectioncontrolType
{
    /// <remarks/>
    [XmlElement("qticomment", ElementName = "qticomment")]
    public QticommentType? Qticomment { get; set; }

    /// <remarks/>
    [DefaultValue(typeof(SectioncontrolTypeFeedbackswitch), "Yes")]
    [XmlAttribute("feedbackswitch")]
    public SectioncontrolTypeFeedbackswitch Feedbackswitch
    {
        get => _feedbackswitch;
        set => _feedbackswitch = value;
    }

    /// <remarks/>
    [DefaultValue(typeof(SectioncontrolTypeHintswitch), "Yes")]
    [XmlAttribute("hintswitch")]
    public SectioncontrolTypeHintswitch Hintswitch
    {
        get => _hintswitch;
        set => _hintswitch = value;
    }

    /// <remarks/>
    [DefaultValue(typeof(SectioncontrolTypeSolutionswitch), "Yes")]
    [XmlAttribute("solutionswitch")]
    public SectioncontrolTypeSolutionswitch Solutionswitch
    {
        get => _solutionswitch;
        set => _solutionswitch = value;
    }

    /// <remarks/>
    [DefaultValue(typeof(SectioncontrolTypeView), "All")]
    [XmlAttribute("view")]
    public SectioncontrolTypeView View
    {
        get => _view;
        set => _view = value;
    }

    #region Fields
    [XmlIgnore]
    private SectioncontrolTypeFeedbackswitch _feedbackswitch;

    [XmlIgnore]
    private SectioncontrolTypeHintswitch _hintswitch;

    [XmlIgnore]
    private SectioncontrolTypeSolutionswitch _solutionswitch;

    [XmlIgnore]
    private SectioncontrolTypeView _view;
    #endregion
}
