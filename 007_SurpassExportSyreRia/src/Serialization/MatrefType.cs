using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("matrefType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "matref", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class MatrefType : MatcontentType
{
    [XmlAttribute(AttributeName = "linkrefid"), Required]
    public string Linkrefid { get; set; }
}
