using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("not_selectionType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "not_selection", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Not_SelectionType
{
    [XmlElement(ElementName = "selection_metadata")]
    public Selection_MetadataType Selection_Metadata { get; set; }
    
    [XmlElement(ElementName = "and_selection")]
    public And_SelectionType And_Selection { get; set; }
    
    [XmlElement(ElementName = "or_selection")]
    public Or_SelectionType Or_Selection { get; set; }
    
    [XmlElement(ElementName = "not_selection")]
    public Not_SelectionType Not_Selection { get; set; }
}
