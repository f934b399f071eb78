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
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "selectionType")]
[XmlRoot("selection", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class SelectionType
{
    /// <remarks/>
    [XmlElement("sourcebank_ref", ElementName = "sourcebank_ref")]
    public string? Sourcebank_Ref { get; set; }

    /// <remarks/>
    [XmlElement("selection_number", ElementName = "selection_number")]
    public string? Selection_Number { get; set; }

    /// <remarks/>
    [XmlElement("selection_metadata", ElementName = "selection_metadata")]
    public Selection_MetadataType? Selection_Metadata { get; set; }

    /// <remarks/>
    [XmlElement("and_selection", ElementName = "and_selection")]
    public And_SelectionType? And_Selection { get; set; }

    /// <remarks/>
    [XmlElement("or_selection", ElementName = "or_selection")]
    public Or_SelectionType? Or_Selection { get; set; }

    /// <remarks/>
    [XmlElement("not_selection", ElementName = "not_selection")]
    public Not_SelectionType? Not_Selection { get; set; }

    /// <remarks/>
    [XmlElement("selection_extension", ElementName = "selection_extension")]
    public Selection_ExtensionType? Selection_Extension { get; set; }
}
