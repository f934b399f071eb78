namespace Surpass.Export.SyreRia.Serialization {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("andType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("and", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class AndType {
        
        private System.Collections.Generic.List<NotType> _not;
        
        private System.Collections.Generic.List<AndType> _and;
        
        private System.Collections.Generic.List<OrType> _or;
        
        private System.Collections.Generic.List<UnansweredType> _unanswered;
        
        private System.Collections.Generic.List<string> _other;
        
        private System.Collections.Generic.List<VarequalType> _varequal;
        
        private System.Collections.Generic.List<VarltType> _varlt;
        
        private System.Collections.Generic.List<VarlteType> _varlte;
        
        private System.Collections.Generic.List<VargtType> _vargt;
        
        private System.Collections.Generic.List<VargteType> _vargte;
        
        private System.Collections.Generic.List<VarsubsetType> _varsubset;
        
        private System.Collections.Generic.List<VarinsideType> _varinside;
        
        private System.Collections.Generic.List<VarsubstringType> _varsubstring;
        
        private System.Collections.Generic.List<DurequalType> _durequal;
        
        private System.Collections.Generic.List<DurltType> _durlt;
        
        private System.Collections.Generic.List<DurlteType> _durlte;
        
        private System.Collections.Generic.List<DurgtType> _durgt;
        
        private System.Collections.Generic.List<DurgteType> _durgte;
        
        [System.Xml.Serialization.XmlElementAttribute("not")]
        public System.Collections.Generic.List<NotType> Not {
            get {
                return this._not;
            }
            private set {
                this._not = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotSpecified {
            get {
                return Not.Count != 0;
            }
        }
        public AndType() {
			this._not = new System.Collections.Generic.List<NotType>();
			this._and = new System.Collections.Generic.List<AndType>();
			this._or = new System.Collections.Generic.List<OrType>();
			this._unanswered = new System.Collections.Generic.List<UnansweredType>();
			this._other = new System.Collections.Generic.List<string>();
			this._varequal = new System.Collections.Generic.List<VarequalType>();
			this._varlt = new System.Collections.Generic.List<VarltType>();
			this._varlte = new System.Collections.Generic.List<VarlteType>();
			this._vargt = new System.Collections.Generic.List<VargtType>();
			this._vargte = new System.Collections.Generic.List<VargteType>();
			this._varsubset = new System.Collections.Generic.List<VarsubsetType>();
			this._varinside = new System.Collections.Generic.List<VarinsideType>();
			this._varsubstring = new System.Collections.Generic.List<VarsubstringType>();
			this._durequal = new System.Collections.Generic.List<DurequalType>();
			this._durlt = new System.Collections.Generic.List<DurltType>();
			this._durlte = new System.Collections.Generic.List<DurlteType>();
			this._durgt = new System.Collections.Generic.List<DurgtType>();
			this._durgte = new System.Collections.Generic.List<DurgteType>();
		}
        
        [System.Xml.Serialization.XmlElementAttribute("and")]
        public System.Collections.Generic.List<AndType> And {
            get {
                return this._and;
            }
            private set {
                this._and = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AndSpecified {
            get {
                return And.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("or")]
        public System.Collections.Generic.List<OrType> Or {
            get {
                return this._or;
            }
            private set {
                this._or = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrSpecified {
            get {
                return Or.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("unanswered")]
        public System.Collections.Generic.List<UnansweredType> Unanswered {
            get {
                return this._unanswered;
            }
            private set {
                this._unanswered = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnansweredSpecified {
            get {
                return Unanswered.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("other")]
        public System.Collections.Generic.List<string> Other {
            get {
                return this._other;
            }
            private set {
                this._other = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherSpecified {
            get {
                return Other.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varequal")]
        public System.Collections.Generic.List<VarequalType> Varequal {
            get {
                return this._varequal;
            }
            private set {
                this._varequal = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarequalSpecified {
            get {
                return Varequal.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varlt")]
        public System.Collections.Generic.List<VarltType> Varlt {
            get {
                return this._varlt;
            }
            private set {
                this._varlt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarltSpecified {
            get {
                return Varlt.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varlte")]
        public System.Collections.Generic.List<VarlteType> Varlte {
            get {
                return this._varlte;
            }
            private set {
                this._varlte = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarlteSpecified {
            get {
                return Varlte.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vargt")]
        public System.Collections.Generic.List<VargtType> Vargt {
            get {
                return this._vargt;
            }
            private set {
                this._vargt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargtSpecified {
            get {
                return Vargt.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vargte")]
        public System.Collections.Generic.List<VargteType> Vargte {
            get {
                return this._vargte;
            }
            private set {
                this._vargte = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargteSpecified {
            get {
                return Vargte.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varsubset")]
        public System.Collections.Generic.List<VarsubsetType> Varsubset {
            get {
                return this._varsubset;
            }
            private set {
                this._varsubset = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubsetSpecified {
            get {
                return Varsubset.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varinside")]
        public System.Collections.Generic.List<VarinsideType> Varinside {
            get {
                return this._varinside;
            }
            private set {
                this._varinside = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarinsideSpecified {
            get {
                return Varinside.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("varsubstring")]
        public System.Collections.Generic.List<VarsubstringType> Varsubstring {
            get {
                return this._varsubstring;
            }
            private set {
                this._varsubstring = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubstringSpecified {
            get {
                return Varsubstring.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("durequal")]
        public System.Collections.Generic.List<DurequalType> Durequal {
            get {
                return this._durequal;
            }
            private set {
                this._durequal = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurequalSpecified {
            get {
                return Durequal.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("durlt")]
        public System.Collections.Generic.List<DurltType> Durlt {
            get {
                return this._durlt;
            }
            private set {
                this._durlt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurltSpecified {
            get {
                return Durlt.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("durlte")]
        public System.Collections.Generic.List<DurlteType> Durlte {
            get {
                return this._durlte;
            }
            private set {
                this._durlte = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurlteSpecified {
            get {
                return Durlte.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("durgt")]
        public System.Collections.Generic.List<DurgtType> Durgt {
            get {
                return this._durgt;
            }
            private set {
                this._durgt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgtSpecified {
            get {
                return Durgt.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("durgte")]
        public System.Collections.Generic.List<DurgteType> Durgte {
            get {
                return this._durgte;
            }
            private set {
                this._durgte = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgteSpecified {
            get {
                return Durgte.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("and_objectsType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("and_objects", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class And_ObjectsType {
        
        private System.Collections.Generic.List<Outcomes_MetadataType> _outcomes_Metadata;
        
        private System.Collections.Generic.List<And_ObjectsType> _and_Objects;
        
        private System.Collections.Generic.List<Or_ObjectsType> _or_Objects;
        
        private System.Collections.Generic.List<Not_ObjectsType> _not_Objects;
        
        [System.Xml.Serialization.XmlElementAttribute("outcomes_metadata")]
        public System.Collections.Generic.List<Outcomes_MetadataType> Outcomes_Metadata {
            get {
                return this._outcomes_Metadata;
            }
            private set {
                this._outcomes_Metadata = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Outcomes_MetadataSpecified {
            get {
                return Outcomes_Metadata.Count != 0;
            }
        }
        
        public And_ObjectsType() {
			this._outcomes_Metadata = new System.Collections.Generic.List<Outcomes_MetadataType>();
			this._and_Objects = new System.Collections.Generic.List<And_ObjectsType>();
			this._or_Objects = new System.Collections.Generic.List<Or_ObjectsType>();
			this._not_Objects = new System.Collections.Generic.List<Not_ObjectsType>();
		}
        
        [System.Xml.Serialization.XmlElementAttribute("and_objects")]
        public System.Collections.Generic.List<And_ObjectsType> And_Objects {
            get {
                return this._and_Objects;
            }
            private set {
                this._and_Objects = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_ObjectsSpecified {
            get {
                return And_Objects.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("or_objects")]
        public System.Collections.Generic.List<Or_ObjectsType> Or_Objects {
            get {
                return this._or_Objects;
            }
            private set {
                this._or_Objects = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_ObjectsSpecified {
            get {
                return Or_Objects.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("not_objects")]
        public System.Collections.Generic.List<Not_ObjectsType> Not_Objects {
            get {
                return this._not_Objects;
            }
            private set {
                this._not_Objects = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_ObjectsSpecified {
            get {
                return Not_Objects.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("and_selectionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("and_selection", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class And_SelectionType {
        
        private System.Collections.Generic.List<Selection_MetadataType> _selection_Metadata;
        
        private System.Collections.Generic.List<And_SelectionType> _and_Selection;
        
        private System.Collections.Generic.List<Or_SelectionType> _or_Selection;
        
        private System.Collections.Generic.List<Not_SelectionType> _not_Selection;
        
        [System.Xml.Serialization.XmlElementAttribute("selection_metadata")]
        public System.Collections.Generic.List<Selection_MetadataType> Selection_Metadata {
            get {
                return this._selection_Metadata;
            }
            private set {
                this._selection_Metadata = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Selection_MetadataSpecified {
            get {
                return Selection_Metadata.Count != 0;
            }
        }
        
        public And_SelectionType() {
			this._selection_Metadata = new System.Collections.Generic.List<Selection_MetadataType>();
			this._and_Selection = new System.Collections.Generic.List<And_SelectionType>();
			this._or_Selection = new System.Collections.Generic.List<Or_SelectionType>();
			this._not_Selection = new System.Collections.Generic.List<Not_SelectionType>();
		}
        
        [System.Xml.Serialization.XmlElementAttribute("and_selection")]
        public System.Collections.Generic.List<And_SelectionType> And_Selection {
            get {
                return this._and_Selection;
            }
            private set {
                this._and_Selection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_SelectionSpecified {
            get {
                return And_Selection.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("or_selection")]
        public System.Collections.Generic.List<Or_SelectionType> Or_Selection {
            get {
                return this._or_Selection;
            }
            private set {
                this._or_Selection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_SelectionSpecified {
            get {
                return Or_Selection.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("not_selection")]
        public System.Collections.Generic.List<Not_SelectionType> Not_Selection {
            get {
                return this._not_Selection;
            }
            private set {
                this._not_Selection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_SelectionSpecified {
            get {
                return Not_Selection.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("and_testType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("and_test", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class And_TestType {
        
        private System.Collections.Generic.List<Variable_TestType> _variable_Test;
        
        private System.Collections.Generic.List<And_TestType> _and_Test;
        
        private System.Collections.Generic.List<Or_TestType> _or_Test;
        
        private System.Collections.Generic.List<Not_TestType> _not_Test;
        
        [System.Xml.Serialization.XmlElementAttribute("variable_test")]
        public System.Collections.Generic.List<Variable_TestType> Variable_Test {
            get {
                return this._variable_Test;
            }
            private set {
                this._variable_Test = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Variable_TestSpecified {
            get {
                return Variable_Test.Count != 0;
            }
        }
        
        public And_TestType() {
			this._variable_Test = new System.Collections.Generic.List<Variable_TestType>();
			this._and_Test = new System.Collections.Generic.List<And_TestType>();
			this._or_Test = new System.Collections.Generic.List<Or_TestType>();
			this._not_Test = new System.Collections.Generic.List<Not_TestType>();
		}
        
        [System.Xml.Serialization.XmlElementAttribute("and_test")]
        public System.Collections.Generic.List<And_TestType> And_Test {
            get {
                return this._and_Test;
            }
            private set {
                this._and_Test = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_TestSpecified {
            get {
                return And_Test.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("or_test")]
        public System.Collections.Generic.List<Or_TestType> Or_Test {
            get {
                return this._or_Test;
            }
            private set {
                this._or_Test = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_TestSpecified {
            get {
                return Or_Test.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("not_test")]
        public System.Collections.Generic.List<Not_TestType> Not_Test {
            get {
                return this._not_Test;
            }
            private set {
                this._not_Test = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_TestSpecified {
            get {
                return Not_Test.Count != 0;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("assessfeedbackType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("assessfeedback", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class AssessfeedbackType {
        
        private System.Collections.Generic.List<MaterialType> _material;
        
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;
        
        private AssessfeedbackTypeView _view;
        
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment {
            [return: System.Diagnostics.CodeAnalysis.MaybeNull]
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material {
            get {
                return this._material;
            }
            private set {
                this._material = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get {
                return Material.Count != 0;
            }
        }
        
        public AssessfeedbackType() {
			this._material = new System.Collections.Generic.List<MaterialType>();
			this._flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
		}
        
        [System.Xml.Serialization.XmlElementAttribute("flow_mat")]
        public System.Collections.Generic.List<Flow_MatType> Flow_Mat {
            get {
                return this._flow_Mat;
            }
            private set {
                this._flow_Mat = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_MatSpecified {
            get {
                return Flow_Mat.Count != 0;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AssessfeedbackTypeView.All)]
        [System.Xml.Serialization.XmlAttributeAttribute("view")]
        public AssessfeedbackTypeView View {
            get {
                return this._view;
            }
            set {
                this._view = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Xml.Serialization.XmlAttributeAttribute("ident")]
        public string Ident {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title {
            [return: System.Diagnostics.CodeAnalysis.MaybeNull]
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("assessmentcontrolType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("assessmentcontrol", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class AssessmentcontrolType {
        
        private AssessmentcontrolTypeHintswitch _hintswitch;
        
        private AssessmentcontrolTypeSolutionswitch _solutionswitch;
        
        private AssessmentcontrolTypeView _view;
        
        private AssessmentcontrolTypeFeedbackswitch _feedbackswitch;
        
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment {
            [return: System.Diagnostics.CodeAnalysis.MaybeNull]
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
        
        [System.ComponentModel.DefaultValueAttribute(AssessmentcontrolTypeHintswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("hintswitch")]
        public AssessmentcontrolTypeHintswitch Hintswitch {
            get {
                return this._hintswitch;
            }
            set {
                this._hintswitch = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AssessmentcontrolTypeSolutionswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("solutionswitch")]
        public AssessmentcontrolTypeSolutionswitch Solutionswitch {
            get {
                return this._solutionswitch;
            }
            set {
                this._solutionswitch = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AssessmentcontrolTypeView.All)]
        [System.Xml.Serialization.XmlAttributeAttribute("view")]
        public AssessmentcontrolTypeView View {
            get {
                return this._view;
            }
            set {
                this._view = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(AssessmentcontrolTypeFeedbackswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("feedbackswitch")]
        public AssessmentcontrolTypeFeedbackswitch Feedbackswitch {
            get {
                return this._feedbackswitch;
            }
            set {
                this._feedbackswitch = value;
            }
        }
    }
}
