namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("variable_testType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("variable_test", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Variable_TestType {
    
    [XmlIgnore()]
    private string _varname = "SCORE";
    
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

    [Required]
    [XmlAttributeAttribute("testoperator")]
    public Variable_TestTypeTestoperator Testoperator { get; set; }
}
