using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("material_refType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Xml.Serialization.XmlRootAttribute("material_ref", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Material_RefType
{
    [Required]
    [System.Xml.Serialization.XmlAttributeAttribute("linkrefid")]
    public string Linkrefid { get; set; }
}
