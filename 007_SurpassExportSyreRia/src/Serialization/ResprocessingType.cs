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
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "resprocessingType")]
[XmlRoot("resprocessing", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class ResprocessingType
{
    public ResprocessingType()
    {
        _respcondition = [];
        _itemproc_Extension = [];
    }

    /// <remarks/>
    [XmlElement("qticomment", ElementName = "qticomment")]
    public QticommentType? Qticomment { get; set; }

    /// <remarks/>
    [Required]
    [XmlElement("outcomes", ElementName = "outcomes")]
    public OutcomesType Outcomes { get; set; }

    /// <remarks/>
    [XmlElement("respcondition", ElementName = "respcondition")]
    public List<RespconditionType> Respcondition
    {
        get => _respcondition;
        set => _respcondition = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool RespconditionSpecified => Respcondition.Count > 0;

    /// <remarks/>
    [XmlElement("itemproc_extension", ElementName = "itemproc_extension")]
    public List<Itemproc_ExtensionType> Itemproc_Extension
    {
        get => _itemproc_Extension;
        private set => _itemproc_Extension = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Itemproc_ExtensionSpecified => Itemproc_Extension.Count > 0;

    /// <remarks/>
    [XmlAttribute("scoremodel")]
    public string? Scoremodel { get; set; }

    #region Fields
    [XmlIgnore]
    private List<RespconditionType> _respcondition;

    [XmlIgnore]
    private List<Itemproc_ExtensionType> _itemproc_Extension;
    #endregion
}
