using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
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
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "sectionfeedbackType")]
[XmlRoot("sectionfeedback", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class SectionfeedbackType
{
    public SectionfeedbackType()
    {
        _material = [];
        _flow_Mat = [];
    }

    /// <remarks/>
    [XmlElement("qticomment", ElementName = "qticomment")]
    public QticommentType? Qticomment { get; set; }

    /// <remarks/>
    [XmlElement("material", ElementName = "material")]
    public List<MaterialType> Material
    {
        get => _material;
        private set => _material = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MaterialSpecified => Material.Count > 0;

    /// <remarks/>
    [XmlElement("flow_mat", ElementName = "flow_mat")]
    public List<Flow_MatType> Flow_Mat
    {
        get => _flow_Mat;
        private set => _flow_Mat = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Flow_MatSpecified => Flow_Mat.Count > 0;

    /// <remarks/>
    [DefaultValue(typeof(SectionfeedbackTypeView), "All")]
    [XmlAttribute("view")]
    public SectionfeedbackTypeView View
    {
        get => _view;
        set => _view = value;
    }

    /// <remarks/>
    [Required]
    [XmlAttribute("ident")]
    public string Ident { get; set; }

    /// <remarks/>
    [XmlAttribute("title")]
    public string? Title { get; set; }

    #region Fields
    [XmlIgnore]
    private List<MaterialType> _material;

    [XmlIgnore]
    private List<Flow_MatType> _flow_Mat;

    [XmlIgnore]
    private SectionfeedbackTypeView _view;
    #endregion
}
