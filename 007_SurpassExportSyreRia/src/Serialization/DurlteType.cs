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
    [System.Xml.Serialization.XmlRootAttribute("durlte", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("durlteType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class DurlteType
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
