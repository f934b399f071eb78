using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType("mat_extensionType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRoot(ElementName = "mat_extension", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Mat_ExtensionType
{
    private List<XmlElement> _any;
    private List<XmlAttribute> _anyAttribute;

    public Mat_ExtensionType()
    {
        this._any = new List<XmlElement>();
        this._anyAttribute = new List<XmlAttribute>();
    }

    [XmlAnyElement]
    public List<XmlElement> Any
    {
        get => this._any;
        private set => this._any = value;
    }

    [XmlIgnore()]
    public bool AnySpecified => Any.Count != 0;

    [XmlAnyAttribute]
    public List<XmlAttribute> AnyAttribute
    {
        get => this._anyAttribute;
        private set => this._anyAttribute = value;
    }

    [XmlIgnore()]
    public bool AnyAttributeSpecified => AnyAttribute.Count != 0;

    [XmlText]
    public string[] Text { get; set; }
}
