using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("not_testType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "not_test", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Not_TestType
{
    [XmlElement(ElementName = "variable_test")]
    public Variable_TestType Variable_Test { get; set; }
    
    [XmlElement(ElementName = "and_test")]
    public And_TestType And_Test { get; set; }
    
    [XmlElement(ElementName = "or_test")]
    public Or_TestType Or_Test { get; set; }
    
    [XmlElement(ElementName = "not_test")]
    public Not_TestType Not_Test { get; set; }
}
