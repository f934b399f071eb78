namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("setvarType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("setvar", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class SetvarType {
    
    [XmlIgnore()]
    private string _varname = "SCORE";
    
    [XmlIgnore()]
    private SetvarTypeAction _action;
    
    [XmlText()]
    public string Value { get; set; }
    
    [XmlAttributeAttribute("varname")]
    [DefaultValueAttribute("SCORE")]
    public string Varname {
        get {
            return _varname;
        }
        set {
            _varname = value;
        }
    }

    [XmlAttributeAttribute("action")]
    [DefaultValueAttribute(SetvarTypeAction.Set)]
    public SetvarTypeAction Action {
        get {
            return _action;
        }
        set {
            _action = value;
        }
    }
}
