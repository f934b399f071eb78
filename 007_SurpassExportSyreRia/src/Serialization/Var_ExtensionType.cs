namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("var_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("var_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class Var_ExtensionType {

    [XmlIgnore()]
    private List<XmlElement> _any;
    
    [XmlText()]
    public string[] Text { get; set; }
    
    [XmlAnyElementAttribute()]
    public List<XmlElement> Any
    {
        get
        {
            return _any;
        }
        private set
        {
            _any = value;
        }
    }

    [XmlIgnore()]
    public bool AnySpecified
    {
        get { return Any.Count != 0; }
    }

    [XmlIgnore()]
    private List<XmlAttribute> _anyAttribute;

    public Var_ExtensionType()
    {
        _any = new List<XmlElement>();
        _anyAttribute = new List<XmlAttribute>();
    }
    
    [XmlAnyAttributeAttribute]
    public List<XmlAttribute> AnyAttribute
    {
        get
        {
            return _anyAttribute;
        }
        private set
        {
            _anyAttribute = value;
        }
    }

    [XmlIgnore()]
    public bool AnyAttributeSpecified
    {
        get { return AnyAttribute.Count != 0; }
    }
}
