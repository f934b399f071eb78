namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("decvar", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("decvarType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class DecvarType
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DecvarTypeVartype _vartype;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _varname = "SCORE";

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("varname")]
        public string Varname
        {
            get
            {
                return this._varname;
            }
            set
            {
                this._varname = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("vartype")]
        [System.ComponentModel.DefaultValueAttribute(DecvarTypeVartype.Integer)]
        public DecvarTypeVartype Vartype
        {
            get
            {
                return this._vartype;
            }
            set
            {
                this._vartype = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("defaultval")]
        public string Defaultval { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("minvalue")]
        public string Minvalue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("maxvalue")]
        public string Maxvalue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("members")]
        public string Members { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("cutvalue")]
        public string Cutvalue { get; set; }
    }
}
