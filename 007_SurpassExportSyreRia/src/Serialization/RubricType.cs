using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Export.SyreRia.Serialization;

#pragma warning disable CS1591
/// <remarks/>
[GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[Serializable]
[DesignerCategory("code")]
[DebuggerStepThrough]
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "rubricType")]
[XmlRoot("rubric", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class RubricType
{
    public RubricType()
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
    [DefaultValue(RubricTypeView.All)]
    [XmlAttribute("view")]
    public RubricTypeView View
    {
        get => _view;
        set => _view = value;
    }

    #region Fields
    [XmlIgnore]
    private List<MaterialType> _material;

    [XmlIgnore]
    private List<Flow_MatType> _flow_Mat;

    [XmlIgnore]
    private RubricTypeView _view;
    #endregion
}
