namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("displayfeedback", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("displayfeedbackType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class DisplayfeedbackType
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private DisplayfeedbackTypeFeedbacktype _feedbacktype;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("feedbacktype")]
        [System.ComponentModel.DefaultValueAttribute(DisplayfeedbackTypeFeedbacktype.Response)]
        public DisplayfeedbackTypeFeedbacktype Feedbacktype
        {
            get
            {
                return this._feedbacktype;
            }
            set
            {
                this._feedbacktype = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("linkrefid")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Linkrefid { get; set; }
    }
}
