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
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "selection_orderingType")]
[XmlRoot("selection_ordering", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class Selection_OrderingType
{
    public Selection_OrderingType()
    {
        _sequence_Parameter = [];
        _selection = [];
    }

    /// <remarks/>
    [XmlElement("qticomment", ElementName = "qticomment")]
    public QticommentType? Qticomment { get; set; }

    /// <remarks/>
    [XmlElement("sequence_parameter", ElementName = "sequence_parameter")]
    public List<Sequence_ParameterType> Sequence_Parameter
    {
        get => _sequence_Parameter;
        private set => _sequence_Parameter = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Sequence_ParameterSpecified => Sequence_Parameter.Count > 0;

    /// <remarks/>
    [XmlElement("selection", ElementName = "selection")]
    public List<SelectionType> Selection
    {
        get => _selection;
        private set => _selection = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool SelectionSpecified => Selection.Count > 0;

    /// <remarks/>
    [XmlElement("order", ElementName = "order")]
    public OrderType? Order { get; set; }

    /// <remarks/>
    [XmlAttribute("sequence_type")]
    public string? Sequence_Type { get; set; }

    #region Fields
    [XmlIgnore]
    private List<Sequence_ParameterType> _sequence_Parameter;

    [XmlIgnore]
    private List<SelectionType> _selection;
    #endregion
}
