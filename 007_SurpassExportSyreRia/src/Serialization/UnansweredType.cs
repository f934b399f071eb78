namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("unansweredType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("unanswered", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class UnansweredType {
    
    [XmlText()]
    public string Value { get; set; }

    [Required]
    [XmlAttributeAttribute("respident")]
    public string Respident { get; set; }
}
