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
[XmlTypeAttribute("varsubsetType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("varsubset", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class VarsubsetType {
    
    [XmlIgnore()]
    private VarsubsetTypeSetmatch _setmatch;
    
    [XmlText()]
    public string Value { get; set; }
    
    [Required]
    [XmlAttributeAttribute("respident")]
    public string Respident { get; set; }
    
    [XmlAttributeAttribute("setmatch")]
    [DefaultValueAttribute(VarsubsetTypeSetmatch.Exact)]
    public VarsubsetTypeSetmatch Setmatch {
        get {
            return _setmatch;
        }
        set {
            _setmatch = value;
        }
    }

    [XmlAttributeAttribute("index")]
    public string Index { [return: MaybeNull] get; [param: AllowNull] set; }
}
