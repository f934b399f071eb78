using System;
using System.CodeDom.Compiler;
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
    [System.Xml.Serialization.XmlTypeAttribute("orderType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("order", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class OrderType
    {

        [System.Xml.Serialization.XmlElementAttribute("order_extension")]
        public Order_ExtensionType? Order_Extension { get; set; }

        [XmlAttribute("order_type")]
        [Required]
        public string Order_Type { get; set; }
    }
}
