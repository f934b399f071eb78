namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("test_variableType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("test_variable", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Test_VariableType {
    
    [XmlElement("variable_test")]
    public Variable_TestType Variable_Test { [return: MaybeNull] get; [param: AllowNull] set; }
    
    [XmlElement("and_test")]
    public And_TestType And_Test { [return: MaybeNull] get; [param: AllowNull] set; }
    
    [XmlElement("or_test")]
    public Or_TestType Or_Test { [return: MaybeNull] get; [param: AllowNull] set; }
    
    [XmlElement("not_test")]
    public Not_TestType Not_Test { [return: MaybeNull] get; [param: AllowNull] set; }
}
