using System.Collections.Generic;
using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("materialType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "material", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class MaterialType
{
    [XmlElement(ElementName = "qticomment")]
    public QticommentType Qticomment { get; set; }
    
    [XmlAttribute(AttributeName = "label")]
    public string Label { get; set; }
    
    [XmlAttribute(AttributeName = "lang", Namespace = "http://www.w3.org/XML/1998/namespace", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Lang { get; set; }
    
    [XmlElement("mattext", typeof(MattextType))]
    [XmlElement("matimage", typeof(MatimageType))]
    [XmlElement("mataudio", typeof(MataudioType))]
    [XmlElement("matvideo", typeof(MatvideoType))]
    [XmlElement("matapplet", typeof(MatappletType))]
    [XmlElement("matapplication", typeof(MatapplicationType))]
    [XmlElement("matref", typeof(MatrefType))]
    [XmlElement("matbreak", typeof(MatbreakType))]
    [XmlElement("altmaterial", typeof(AltmaterialType))]
    [XmlElement("matemtext", typeof(MatemtextType))]
    [XmlElement("mat_extension", typeof(SyreriaMatExtensionType), Namespace = "http://www.vue.com/schemas")]
    [XmlElement("matspreadsheet", typeof(SyreriaMatSpreadsheetType), Namespace = "http://www.vue.com/schemas")]
    [XmlElement("matpdf", typeof(SyreriaMatpdfType), Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [XmlElement("matbutton", typeof(SyreriaMatbuttonType), Namespace = "http://www.vue.com/schemas")]
    public List<MatcontentType> Matcontent { get; set; } = new List<MatcontentType>();
}
