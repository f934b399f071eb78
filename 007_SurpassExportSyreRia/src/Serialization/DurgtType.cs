namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("durgt", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("durgtType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class DurgtType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("index")]
        public string Index { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("respident")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Respident { get; set; }
    }
}
