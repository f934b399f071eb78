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
[XmlTypeAttribute("varequalType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("varequal", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class VarequalType {
    
    [XmlIgnore()]
    private VarequalTypeCase _case = VarequalTypeCase.No;
    
    [XmlText()]
    public string Value { get; set; }
    
    [XmlAttributeAttribute("case")]
    [DefaultValueAttribute(VarequalTypeCase.No)]
    public VarequalTypeCase Case {
        get {
            return _case;
        }
        set {
            _case = value;
        }
    }

    [Required]
    [XmlAttributeAttribute("respident")]
    public string Respident { get; set; }

    [XmlAttributeAttribute("index")]
    public string Index { [return: MaybeNull] get; [param: AllowNull] set; }
}
