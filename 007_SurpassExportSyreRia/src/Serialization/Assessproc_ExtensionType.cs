namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("assessproc_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("assessproc_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class Assessproc_ExtensionType
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<XmlAttribute> _anyAttribute;

        public Assessproc_ExtensionType()
        {
            _any = new List<XmlElement>();
            _anyAttribute = new List<XmlAttribute>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified
        {
            get
            {
                return Any.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified
        {
            get
            {
                return AnyAttribute.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assessmentcontrol", Namespace="http://www.vue.com/schemas")]
        public SyreriaAssessmentcontrolType AssessmentControl { get; set; }
    }
}
