namespace Surpass.Export.SyreRia.Serialization {
    #pragma warning disable

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("render_fibType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("render_fib", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Render_FibType {
        
        private System.Collections.Generic.List<MaterialType> _material;
        
        private System.Collections.Generic.List<Material_RefType> _material_Ref;
        
        private System.Collections.Generic.List<Response_LabelType> _response_Label;
        
        private System.Collections.Generic.List<Flow_LabelType> _flow_Label;
        
        private string _encoding = "UTF_8";
        
        private Render_FibTypeFibtype _fibtype = Render_FibTypeFibtype.String;
        
        private string _charset = "ascii-us";

        public Render_FibType() {
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
            this._response_Label = new System.Collections.Generic.List<Response_LabelType>();
            this._flow_Label = new System.Collections.Generic.List<Flow_LabelType>();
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

        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get {
                return Material_Ref.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("response_label")]
        public System.Collections.Generic.List<Response_LabelType> Response_Label {
            get {
                return this._response_Label;
            }
            private set {
                this._response_Label = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LabelSpecified {
            get {
                return Response_Label.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("flow_label")]
        public System.Collections.Generic.List<Flow_LabelType> Flow_Label {
            get {
                return this._flow_Label;
            }
            private set {
                this._flow_Label = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_LabelSpecified {
            get {
                return Flow_Label.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("response_na")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Response_NaType Response_Na {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("encoding")]
        [System.ComponentModel.DefaultValueAttribute("UTF_8")]
        public string Encoding {
            get {
                return this._encoding;
            }
            set {
                this._encoding = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("fibtype")]
        [System.ComponentModel.DefaultValueAttribute(Render_FibTypeFibtype.String)]
        public Render_FibTypeFibtype Fibtype {
            get {
                return this._fibtype;
            }
            set {
                this._fibtype = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rows")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Rows {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("maxchars")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Maxchars {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("prompt")]
        public Render_FibTypePrompt PromptValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PromptValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<Render_FibTypePrompt> Prompt {
            get {
                if ((this.PromptValueSpecified == true)) {
                    return this.PromptValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PromptValue = value.GetValueOrDefault();
                this.PromptValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("columns")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Columns {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("charset")]
        [System.ComponentModel.DefaultValueAttribute("ascii-us")]
        public string Charset {
            get {
                return this._charset;
            }
            set {
                this._charset = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("maxnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Maxnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("minnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Minnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("render_hotspotType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("render_hotspot", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Render_HotspotType {
        
        private System.Collections.Generic.List<MaterialType> _material;
        
        private System.Collections.Generic.List<Material_RefType> _material_Ref;
        
        private System.Collections.Generic.List<Response_LabelType> _response_Label;
        
        private System.Collections.Generic.List<Flow_LabelType> _flow_Label;
        
        private Render_HotspotTypeShowdraw _showdraw = Render_HotspotTypeShowdraw.No;

        public Render_HotspotType() {
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
            this._response_Label = new System.Collections.Generic.List<Response_LabelType>();
            this._flow_Label = new System.Collections.Generic.List<Flow_LabelType>();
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

        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get {
                return Material_Ref.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("response_label")]
        public System.Collections.Generic.List<Response_LabelType> Response_Label {
            get {
                return this._response_Label;
            }
            private set {
                this._response_Label = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LabelSpecified {
            get {
                return Response_Label.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("flow_label")]
        public System.Collections.Generic.List<Flow_LabelType> Flow_Label {
            get {
                return this._flow_Label;
            }
            private set {
                this._flow_Label = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_LabelSpecified {
            get {
                return Flow_Label.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("response_na")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Response_NaType Response_Na {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("maxnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Maxnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("minnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Minnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("showdraw")]
        [System.ComponentModel.DefaultValueAttribute(Render_HotspotTypeShowdraw.No)]
        public Render_HotspotTypeShowdraw Showdraw {
            get {
                return this._showdraw;
            }
            set {
                this._showdraw = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("render_sliderType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("render_slider", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Render_SliderType {
        
        private System.Collections.Generic.List<MaterialType> _material;
        
        private System.Collections.Generic.List<Material_RefType> _material_Ref;
        
        private System.Collections.Generic.List<Response_LabelType> _response_Label;
        
        private System.Collections.Generic.List<Flow_LabelType> _flow_Label;
        
        private Render_SliderTypeOrientation _orientation = Render_SliderTypeOrientation.horizontal;
        
        private Render_SliderTypeSteplabel _steplabel = Render_SliderTypeSteplabel.No;

        public Render_SliderType() {
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
            this._response_Label = new System.Collections.Generic.List<Response_LabelType>();
            this._flow_Label = new System.Collections.Generic.List<Flow_LabelType>();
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

        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get {
                return Material_Ref.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("response_label")]
        public System.Collections.Generic.List<Response_LabelType> Response_Label {
            get {
                return this._response_Label;
            }
            private set {
                this._response_Label = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LabelSpecified {
            get {
                return Response_Label.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("flow_label")]
        public System.Collections.Generic.List<Flow_LabelType> Flow_Label {
            get {
                return this._flow_Label;
            }
            private set {
                this._flow_Label = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_LabelSpecified {
            get {
                return Flow_Label.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("response_na")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Response_NaType Response_Na {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("orientation")]
        [System.ComponentModel.DefaultValueAttribute(Render_SliderTypeOrientation.horizontal)]
        public Render_SliderTypeOrientation Orientation {
            get {
                return this._orientation;
            }
            set {
                this._orientation = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("lowerbound")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Lowerbound {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("upperbound")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Upperbound {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("step")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Step {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("startval")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Startval {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("steplabel")]
        [System.ComponentModel.DefaultValueAttribute(Render_SliderTypeSteplabel.No)]
        public Render_SliderTypeSteplabel Steplabel {
            get {
                return this._steplabel;
            }
            set {
                this._steplabel = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("maxnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Maxnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("minnumber")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Minnumber {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("respconditionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("respcondition", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class RespconditionType {
        
        private System.Collections.Generic.List<SetvarType> _setvar;
        
        private System.Collections.Generic.List<DisplayfeedbackType> _displayfeedback;
        
        private RespconditionTypeContinue _continue = RespconditionTypeContinue.No;

        public RespconditionType() {
            this._setvar = new System.Collections.Generic.List<SetvarType>();
            this._displayfeedback = new System.Collections.Generic.List<DisplayfeedbackType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public QticommentType Qticomment {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("conditionvar")]
        [System.ComponentModel.DataAnnotations.Required]
        public ConditionvarType Conditionvar {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("setvar")]
        public System.Collections.Generic.List<SetvarType> Setvar {
            get {
                return this._setvar;
            }
            private set {
                this._setvar = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetvarSpecified {
            get {
                return Setvar.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("displayfeedback")]
        public System.Collections.Generic.List<DisplayfeedbackType> Displayfeedback {
            get {
                return this._displayfeedback;
            }
            private set {
                this._displayfeedback = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayfeedbackSpecified {
            get {
                return Displayfeedback.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("respcond_extension")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Respcond_ExtensionType Respcond_Extension {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("continue")]
        [System.ComponentModel.DefaultValueAttribute(RespconditionTypeContinue.No)]
        public RespconditionTypeContinue Continue {
            get {
                return this._continue;
            }
            set {
                this._continue = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Title {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("respcond_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("respcond_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Respcond_ExtensionType {
        
        private System.Collections.Generic.List<System.Xml.XmlElement> _any;
        
        private System.Collections.Generic.List<System.Xml.XmlAttribute> _anyAttribute;
        
        public Respcond_ExtensionType() {
            this._any = new System.Collections.Generic.List<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.Generic.List<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this._any;
            }
            private set {
                this._any = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return Any.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            private set {
                this._anyAttribute = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified {
            get {
                return AnyAttribute.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("response_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("response_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Response_ExtensionType {
        
        private System.Collections.Generic.List<System.Xml.XmlElement> _any;
        
        private System.Collections.Generic.List<System.Xml.XmlAttribute> _anyAttribute;
        
        public Response_ExtensionType() {
            this._any = new System.Collections.Generic.List<System.Xml.XmlElement>();
            this._anyAttribute = new System.Collections.Generic.List<System.Xml.XmlAttribute>();
        }

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this._any;
            }
            private set {
                this._any = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified {
            get {
                return Any.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            private set {
                this._anyAttribute = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified {
            get {
                return AnyAttribute.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("response_grpType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("response_grp", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Response_GrpType {
        
        private Response_GrpTypeRcardinality _rcardinality = Response_GrpTypeRcardinality.Single;
        
        private Response_GrpTypeRtiming _rtiming = Response_GrpTypeRtiming.No;

        [System.Xml.Serialization.XmlElementAttribute("material")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public MaterialType Material {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Material_RefType Material_Ref {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("render_choice")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Render_ChoiceType Render_Choice {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("render_hotspot")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Render_HotspotType Render_Hotspot {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("render_slider")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Render_SliderType Render_Slider {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("render_fib")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Render_FibType Render_Fib {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("render_extension")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public Render_ExtensionType Render_Extension {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rcardinality")]
        [System.ComponentModel.DefaultValueAttribute(Response_GrpTypeRcardinality.Single)]
        public Response_GrpTypeRcardinality Rcardinality {
            get {
                return this._rcardinality;
            }
            set {
                this._rcardinality = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ident")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ident {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rtiming")]
        [System.ComponentModel.DefaultValueAttribute(Response_GrpTypeRtiming.No)]
        public Response_GrpTypeRtiming Rtiming {
            get {
                return this._rtiming;
            }
            set {
                this._rtiming = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("response_labelType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("response_labelType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Response_LabelType {
        
        private System.Collections.Generic.List<QticommentType> _qticomment;
        
        private System.Collections.Generic.List<MaterialType> _material;
        
        private System.Collections.Generic.List<Material_RefType> _material_Ref;
        
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;
        
        private Response_LabelTypeRshuffle _rshuffle = Response_LabelTypeRshuffle.Yes;
        
        private Response_LabelTypeRarea _rarea = Response_LabelTypeRarea.Ellipse;
        
        private Response_LabelTypeRrange _rrange = Response_LabelTypeRrange.Exact;

        public Response_LabelType() {
            this._qticomment = new System.Collections.Generic.List<QticommentType>();
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
            this._flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public System.Collections.Generic.List<QticommentType> Qticomment {
            get {
                return this._qticomment;
            }
            private set {
                this._qticomment = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QticommentSpecified {
            get {
                return Qticomment.Count != 0;
            }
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

        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get {
                return Material_Ref.Count != 0;
            }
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

        [System.Xml.Serialization.XmlAttributeAttribute("rshuffle")]
        [System.ComponentModel.DefaultValueAttribute(Response_LabelTypeRshuffle.Yes)]
        public Response_LabelTypeRshuffle Rshuffle {
            get {
                return this._rshuffle;
            }
            set {
                this._rshuffle = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rarea")]
        [System.ComponentModel.DefaultValueAttribute(Response_LabelTypeRarea.Ellipse)]
        public Response_LabelTypeRarea Rarea {
            get {
                return this._rarea;
            }
            set {
                this._rarea = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("rrange")]
        [System.ComponentModel.DefaultValueAttribute(Response_LabelTypeRrange.Exact)]
        public Response_LabelTypeRrange Rrange {
            get {
                return this._rrange;
            }
            set {
                this._rrange = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("labelrefid")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Labelrefid {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("ident")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Ident {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("match_group")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Match_Group {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("match_max")]
        [System.Diagnostics.CodeAnalysis.MaybeNull]
        public string Match_Max {
            get;
            [param: System.Diagnostics.CodeAnalysis.AllowNull]
            set;
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get;
            set;
        }
    }
}

#pragma warning restore
