using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("notType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "not", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class NotType
{
    [XmlElement(ElementName = "and")]
    public AndType And { get; set; }
    
    [XmlElement(ElementName = "or")]
    public OrType Or { get; set; }
    
    [XmlElement(ElementName = "not")]
    public NotType Not { get; set; }
    
    [XmlElement(ElementName = "unanswered")]
    public UnansweredType Unanswered { get; set; }
    
    [XmlElement(ElementName = "other")]
    public string Other { get; set; }
    
    [XmlElement(ElementName = "varequal")]
    public VarequalType Varequal { get; set; }
    
    [XmlElement(ElementName = "varlt")]
    public VarltType Varlt { get; set; }
    
    [XmlElement(ElementName = "varlte")]
    public VarlteType Varlte { get; set; }
    
    [XmlElement(ElementName = "vargt")]
    public VargtType Vargt { get; set; }
    
    [XmlElement(ElementName = "vargte")]
    public VargteType Vargte { get; set; }
    
    [XmlElement(ElementName = "varsubset")]
    public VarsubsetType Varsubset { get; set; }
    
    [XmlElement(ElementName = "varinside")]
    public VarinsideType Varinside { get; set; }
    
    [XmlElement(ElementName = "varsubstring")]
    public VarsubstringType Varsubstring { get; set; }
    
    [XmlElement(ElementName = "durequal")]
    public DurequalType Durequal { get; set; }
    
    [XmlElement(ElementName = "durlt")]
    public DurltType Durlt { get; set; }
    
    [XmlElement(ElementName = "durlte")]
    public DurlteType Durlte { get; set; }
    
    [XmlElement(ElementName = "durgt")]
    public DurgtType Durgt { get; set; }
    
    [XmlElement(ElementName = "durgte")]
    public DurgteType Durgte { get; set; }
}
