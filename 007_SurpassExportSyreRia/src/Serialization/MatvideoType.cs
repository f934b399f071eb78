using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("matvideoType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "matvideo", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class MatvideoType : MatcontentType
{
    [XmlText]
    public string Value { get; set; }
    private string _videotype = "video/avi";
    [System.ComponentModel.DefaultValueAttribute("video/avi")]
    [XmlAttribute(AttributeName = "videotype")]
    public string Videotype { 
        get
        {
            return this._videotype;
        }
        set
        {
            this._videotype = value;
        }
        
    }
    
    
    [XmlAttribute(AttributeName = "label")]
    public string Label { get; set; }
    
    [XmlAttribute(AttributeName = "uri")]
    public string Uri { get; set; }
    
    [XmlAttribute(AttributeName = "width")]
    public string Width { get; set; }
    
    [XmlAttribute(AttributeName = "height")]
    public string Height { get; set; }
    
    [XmlAttribute(AttributeName = "y0")]
    public string Y0 { get; set; }
    
    [XmlAttribute(AttributeName = "x0")]
    public string X0 { get; set; }

    private string _embedded = "base64";
    [System.ComponentModel.DefaultValueAttribute("base64")]
    [XmlAttribute(AttributeName = "embedded")]
    public string Embedded { 
        get
        {
            return this._embedded;
        }
        set
        {
            this._embedded = value;
        }
        
    }
    
    
    [XmlAttribute(AttributeName = "entityref")]
    public string Entityref { get; set; }
    
    [System.ComponentModel.DefaultValueAttribute(true)]
    [XmlAttribute(AttributeName = "embedURI")]
    public bool IsEmbedURI { get; set; } = true;

    [XmlAttribute(AttributeName = "auto_loop")]
    public bool AutoLoopEnabled { get; set; }
}
