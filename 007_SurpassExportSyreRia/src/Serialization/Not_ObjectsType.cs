using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("not_objectsType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "not_objects", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Not_ObjectsType
{
    [XmlElement(ElementName = "outcomes_metadata")]
    public Outcomes_MetadataType Outcomes_Metadata { get; set; }
    
    [XmlElement(ElementName = "and_objects")]
    public And_ObjectsType And_Objects { get; set; }
    
    [XmlElement(ElementName = "or_objects")]
    public Or_ObjectsType Or_Objects { get; set; }
    
    [XmlElement(ElementName = "not_objects")]
    public Not_ObjectsType Not_Objects { get; set; }
}
