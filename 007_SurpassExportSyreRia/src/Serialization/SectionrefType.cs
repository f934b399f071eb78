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
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "sectionrefType")]
[XmlRoot("sectionref", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class SectionrefType
{
    /// <remarks/>
    [XmlText]
    public string Value { get; set; }

    /// <remarks/>
    [Required]
    [XmlAttribute("linkrefid")]
    public string Linkrefid { get; set; }
}
