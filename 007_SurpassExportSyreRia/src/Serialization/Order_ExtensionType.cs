using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;


namespace Surpass.Export.SyreRia.Serialization
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("order_extensionType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("order_extension", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Order_ExtensionType
    {
        [XmlIgnore]
        private List<System.Xml.XmlElement> _any;

        [XmlAnyElement]
        public List<System.Xml.XmlElement> Any { get => _any; private set => _any = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified => Any.Count != 0;

        public Order_ExtensionType()
        {
            _any = new List<System.Xml.XmlElement>();
            _anyAttribute = new List<System.Xml.XmlAttribute>();
        }

        [XmlIgnore]
        private List<System.Xml.XmlAttribute> _anyAttribute;

        [XmlAnyAttribute]
        public List<System.Xml.XmlAttribute> AnyAttribute { get => _anyAttribute; private set => _anyAttribute = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => AnyAttribute.Count != 0;

        [XmlText]
        public string[]? Text { get; set; }
    }
}
