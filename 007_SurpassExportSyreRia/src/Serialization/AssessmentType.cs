namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("assessment", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("assessmentType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class AssessmentType
    {
        
        private QticommentType qticommentField;
        
        private string durationField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<QtimetadataType> _qtimetadata;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<SyreriaReportingGroupType> _reportinggroup = new List<SyreriaReportingGroupType>();

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<ObjectivesType> _objectives;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<AssessmentcontrolType> _assessmentcontrol;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<RubricType> _rubric;

        
        private Presentation_MaterialType presentation_MaterialField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Outcomes_ProcessingType> _outcomes_Processing;

        
        private Assessproc_ExtensionType assessproc_ExtensionField;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<AssessfeedbackType> _assessfeedback;
        
        private Selection_OrderingType selection_OrderingField;
        
        private ReferenceType referenceField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<SectionrefType> _sectionref;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<SectionType> _section;
        
        private string identField;
        
        private string titleField;
        
        private string langField;

        public AssessmentType()
        {
            _qtimetadata = new List<QtimetadataType>();
            _objectives = new List<ObjectivesType>();
            _assessmentcontrol = new List<AssessmentcontrolType>();
            _rubric = new List<RubricType>();
            _outcomes_Processing = new List<Outcomes_ProcessingType>();
            _assessfeedback = new List<AssessfeedbackType>();
            _sectionref = new List<SectionrefType>();
            _section = new List<SectionType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment", Order=10)]
        public QticommentType Qticomment
        {
            get
            {
                return this.qticommentField;
            }
            set
            {
                this.qticommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("duration", Order=1)]
        public string Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qtimetadata", Order=2)]
        public List<QtimetadataType> Qtimetadata
        {
            get
            {
                return _qtimetadata;
            }

            private set
            {
                _qtimetadata = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool QtimetadataSpecified
        {
            get
            {
                return Qtimetadata.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reporting_group", Order=4, Namespace="http://www.vue.com/schemas")]
        public List<SyreriaReportingGroupType> Reportinggroup
        {
            get
            {
                return _reportinggroup;
            }
            set
            {
                _reportinggroup = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("objectives", Order = 11)]
        public List<ObjectivesType> Objectives
        {
            get
            {
                return _objectives;
            }
            private set
            {
                _objectives = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ObjectivesSpecified
        {
            get
            {
                return Objectives.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assessmentcontrol", Order = 12)]
        public List<AssessmentcontrolType> Assessmentcontrol
        {
            get
            {
                return _assessmentcontrol;
            }
            private set
            {
                _assessmentcontrol = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AssessmentcontrolSpecified
        {
            get
            {
                return Assessmentcontrol.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rubric", Order=3)]
        public List<RubricType> Rubric
        {
            get
            {
                return _rubric;
            }
            private set
            {
                _rubric = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool RubricSpecified
        {
            get
            {
                return Rubric.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("presentation_material", Order = 13)]
        public Presentation_MaterialType Presentation_Material
        {
            get
            {
                return this.presentation_MaterialField;
            }
            set
            {
                this.presentation_MaterialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("outcomes_processing", Order = 5)]
        public List<Outcomes_ProcessingType> Outcomes_Processing
        {
            get
            {
                return _outcomes_Processing;
            }
            private set
            {
                _outcomes_Processing = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Outcomes_ProcessingSpecified
        {
            get
            {
                return Outcomes_Processing.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assessproc_extension", Order=6)]
        public Assessproc_ExtensionType Assessproc_Extension
        {
            get
            {
                return this.assessproc_ExtensionField;
            }
            set
            {
                this.assessproc_ExtensionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assessfeedback", Order = 14)]
        public List<AssessfeedbackType> Assessfeedback
        {
            get
            {
                return _assessfeedback;
            }
            private set
            {
                _assessfeedback = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AssessfeedbackSpecified
        {
            get
            {
                return Assessfeedback.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("selection_ordering", Order=7)]
        public Selection_OrderingType Selection_Ordering
        {
            get
            {
                return this.selection_OrderingField;
            }
            set
            {
                this.selection_OrderingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reference", Order=15)]
        public ReferenceType Reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sectionref", Order=8)]
        public List<SectionrefType> Sectionref
        {
            get
            {
                return _sectionref;
            }
            private set
            {
                _sectionref = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SectionrefSpecified
        {
            get
            {
                return Sectionref.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("section", Order=9)]
        public List<SectionType> Section
        {
            get
            {
                return _section;
            }
            private set
            {
                _section = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SectionSpecified
        {
            get
            {
                return Section.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ident")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ident
        {
            get
            {
                return this.identField;
            }
            set
            {
                this.identField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lang", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace")]
        public string Lang
        {
            get
            {
                return this.langField;
            }
            set
            {
                this.langField = value;
            }
        }
    }
}
