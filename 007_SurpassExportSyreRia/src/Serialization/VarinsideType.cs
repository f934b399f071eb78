namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("varinsideType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("varinside", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class VarinsideType {
    
    [XmlText()]
    public string Value { get; set; }
    
    [Required]
    [XmlAttributeAttribute("areatype")]
    public VarinsideTypeAreatype Areatype { get; set; }

    [Required]
    [XmlAttributeAttribute("respident")]
    public string Respident { get; set; }

    [XmlAttributeAttribute("index")]
    public string Index { [return: MaybeNull] get; [param: AllowNull] set; }
}
