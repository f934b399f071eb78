using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("matemtextType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "matemtext", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class MatemtextType : MatcontentType
{
    [XmlText]
    public string Value { get; set; }
    
    private string _texttype = "text/plain";
    [System.ComponentModel.DefaultValueAttribute("text/plain")]
    [XmlAttribute(AttributeName = "texttype")]
    public string Texttype { 
        get
        {
            return this._texttype;
        }
        set
        {
            this._texttype = value;
        }
        
    }
    
    
    [XmlAttribute(AttributeName = "label")]
    public string Label { get; set; }
    
    private string _charset = "ascii-us";
    [System.ComponentModel.DefaultValueAttribute("ascii-us")]
    [XmlAttribute(AttributeName = "charset")]
    public string Charset { 
        get
        {
            return this._charset;
        }
        set
        {
            this._charset = value;
        }
        
    }
    
    
    [XmlAttribute(AttributeName = "uri")]
    public string Uri { get; set; }
    
    private Space _space;
    [XmlAttribute(AttributeName = "space", Namespace = "http://www.w3.org/XML/1998/namespace", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public Space Space { 
        get
        {
            return this._space;
        }
        set
        {
            this._space = value;
        }
        
    }
    
    
    [XmlAttribute(AttributeName = "lang", Namespace = "http://www.w3.org/XML/1998/namespace", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Lang { get; set; }
    
    [XmlAttribute(AttributeName = "entityref")]
    public string Entityref { get; set; }
    
    [XmlAttribute(AttributeName = "width")]
    public string Width { get; set; }
    
    [XmlAttribute(AttributeName = "height")]
    public string Height { get; set; }
    
    [XmlAttribute(AttributeName = "y0")]
    public string Y0 { get; set; }
    
    [XmlAttribute(AttributeName = "x0")]
    public string X0 { get; set; }
}
