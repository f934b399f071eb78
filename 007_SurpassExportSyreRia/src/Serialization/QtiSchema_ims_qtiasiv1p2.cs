namespace Surpass.Export.SyreRia.Serialization {
    /// <summary>
    /// Content of the "flow" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("flowType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("flow", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class FlowType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scalefactors", Namespace="http://www.vue.com/schemas", Order=1)]
        public SyreRiaScalefactorsType Scalefactors { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment", Order=2)]
        public QticommentType Qticomment { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FlowType> _flow;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow", Order=3)]
        public System.Collections.Generic.List<FlowType> Flow {
            get {
                return _flow;
            }
            set {
                _flow = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlowSpecified {
            get { return this.Flow.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Material_RefType> _material_Ref;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_LidType> _response_Lid;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_XyType> _response_Xy;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_StrType> _response_Str;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_NumType> _response_Num;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_GrpType> _response_Grp;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_ExtensionType> _response_Extension;
        
        /// <remarks/>
        public FlowType() {
            this._flow = new System.Collections.Generic.List<FlowType>();
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
            this._response_Lid = new System.Collections.Generic.List<Response_LidType>();
            this._response_Xy = new System.Collections.Generic.List<Response_XyType>();
            this._response_Str = new System.Collections.Generic.List<Response_StrType>();
            this._response_Num = new System.Collections.Generic.List<Response_NumType>();
            this._response_Grp = new System.Collections.Generic.List<Response_GrpType>();
            this._response_Extension = new System.Collections.Generic.List<Response_ExtensionType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material", Order=4)]
        public System.Collections.Generic.List<MaterialType> Material {
            get {
                return this._material;
            }
            private set {
                this._material = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get { return Material.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material_ref", Order=5)]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get { return Material_Ref.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_lid", Order=6)]
        public System.Collections.Generic.List<Response_LidType> Response_Lid {
            get {
                return this._response_Lid;
            }
            private set {
                this._response_Lid = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LidSpecified {
            get { return Response_Lid.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _class = "Block";
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_xy", Order=7)]
        public System.Collections.Generic.List<Response_XyType> Response_Xy {
            get {
                return this._response_Xy;
            }
            private set {
                this._response_Xy = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_XySpecified {
            get { return Response_Xy.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_str", Order=8)]
        public System.Collections.Generic.List<Response_StrType> Response_Str {
            get {
                return this._response_Str;
            }
            private set {
                this._response_Str = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_StrSpecified {
            get { return Response_Str.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_num", Order=9)]
        public System.Collections.Generic.List<Response_NumType> Response_Num {
            get {
                return this._response_Num;
            }
            private set {
                this._response_Num = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_NumSpecified {
            get { return Response_Num.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_grp", Order=10)]
        public System.Collections.Generic.List<Response_GrpType> Response_Grp {
            get {
                return this._response_Grp;
            }
            private set {
                this._response_Grp = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_GrpSpecified {
            get { return Response_Grp.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_extension", Order=11)]
        public System.Collections.Generic.List<Response_ExtensionType> Response_Extension {
            get {
                return this._response_Extension;
            }
            private set {
                this._response_Extension = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_ExtensionSpecified {
            get { return Response_Extension.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("orientation")]
        [System.ComponentModel.DefaultValueAttribute(Render_SliderTypeOrientation.vertical)]
        public Render_SliderTypeOrientation Orientation { get; set; } = Render_SliderTypeOrientation.vertical;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("Block")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get {
                return this._class;
            }
            set {
                this._class = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("halign")]
        public string Halign { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("inset")]
        public string Inset { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("firstlineindent")]
        public string FirstlineIndent { get; set; }
    }
    
    /// <summary>
    /// Content of the "flow_label" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("flow_labelType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("flow_label", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Flow_LabelType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_LabelType> _flow_Label;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_LabelType> _response_Label;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_label")]
        public System.Collections.Generic.List<Flow_LabelType> Flow_Label {
            get {
                return this._flow_Label;
            }
            private set {
                this._flow_Label = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_LabelSpecified {
            get { return Flow_Label.Count != 0; }
        }
        
        /// <remarks/>
        public Flow_LabelType() {
            this._flow_Label = new System.Collections.Generic.List<Flow_LabelType>();
            this._response_Label = new System.Collections.Generic.List<Response_LabelType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_label")]
        public System.Collections.Generic.List<Response_LabelType> Response_Label {
            get {
                return this._response_Label;
            }
            private set {
                this._response_Label = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LabelSpecified {
            get { return Response_Label.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _class = "Block";
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("Block")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get {
                return this._class;
            }
            set {
                this._class = value;
            }
        }
    }
    
    /// <summary>
    /// Content of the "flow_mat" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("flow_matType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("flow_mat", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Flow_MatType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("scalefactors", Namespace="http://www.vue.com/schemas", Order=1)]
        public SyreRiaScalefactorsType Scalefactors { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment", Order=2)]
        public QticommentType Qticomment { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_mat", Order=3)]
        public System.Collections.Generic.List<Flow_MatType> Flow_Mat {
            get {
                return _flow_Mat;
            }
            set {
                _flow_Mat = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_MatSpecified {
            get { return this.Flow_Mat.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Material_RefType> _material_Ref;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _class = "Block";
        
        /// <remarks/>
        public Flow_MatType() {
            this._flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._material_Ref = new System.Collections.Generic.List<Material_RefType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material", Order=4)]
        public System.Collections.Generic.List<MaterialType> Material {
            get {
                return this._material;
            }
            private set {
                this._material = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get { return Material.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material_ref", Order=5)]
        public System.Collections.Generic.List<Material_RefType> Material_Ref {
            get {
                return this._material_Ref;
            }
            private set {
                this._material_Ref = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified {
            get { return Material_Ref.Count != 0; }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("Block")]
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get {
                return this._class;
            }
            set {
                this._class = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("orientation")]
        public Render_SliderTypeOrientation Orientation { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("halign")]
        public string Halign { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("inset")]
        public string Inset { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("firstlineindent")]
        public string FirstlineIndent { get; set; }
    }

    /// <summary>
    /// Content of the "hintmaterial" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("hintmaterialType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("hintmaterial", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class HintmaterialType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material {
            get {
                return this._material;
            }
            private set {
                this._material = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get { return Material.Count != 0; }
        }
        
        /// <remarks/>
        public HintmaterialType() {
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_mat")]
        public System.Collections.Generic.List<Flow_MatType> Flow_Mat {
            get {
                return this._flow_Mat;
            }
            private set {
                this._flow_Mat = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_MatSpecified {
            get { return Flow_Mat.Count != 0; }
        }
    }
    
    /// <summary>
    /// Content of the "hint" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("hintType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("hint", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class HintType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<HintmaterialType> _hintmaterial;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("hintmaterial")]
        public System.Collections.Generic.List<HintmaterialType> Hintmaterial {
            get {
                return this._hintmaterial;
            }
            private set {
                this._hintmaterial = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private HintTypeFeedbackstyle _feedbackstyle;

        /// <remarks/>
        public HintType() {
            this._hintmaterial = new System.Collections.Generic.List<HintmaterialType>();
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(HintTypeFeedbackstyle.Complete)]
        [System.Xml.Serialization.XmlAttributeAttribute("feedbackstyle")]
        public HintTypeFeedbackstyle Feedbackstyle {
            get {
                return this._feedbackstyle;
            }
            set {
                this._feedbackstyle = value;
            }
        }
    }
    
    /// <summary>
    /// Content of the "interpretvar" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("interpretvarType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("interpretvar", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class InterpretvarType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public MaterialType Material { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public Material_RefType Material_Ref { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private InterpretvarTypeView _view;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(InterpretvarTypeView.All)]
        [System.Xml.Serialization.XmlAttributeAttribute("view")]
        public InterpretvarTypeView View {
            get {
                return this._view;
            }
            set {
                this._view = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _varname = "SCORE";
        
        /// <remarks/>
        public InterpretvarType() {
        }

        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("SCORE")]
        [System.Xml.Serialization.XmlAttributeAttribute("varname")]
        public string Varname {
            get {
                return this._varname;
            }
            set {
                this._varname = value;
            }
        }
    }
    
    /// <summary>
    /// Content of the "itemcontrol" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("itemcontrolType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("itemcontrol", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class ItemcontrolType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ItemcontrolTypeFeedbackswitch _feedbackswitch;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ItemcontrolTypeFeedbackswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("feedbackswitch")]
        public ItemcontrolTypeFeedbackswitch Feedbackswitch {
            get {
                return this._feedbackswitch;
            }
            set {
                this._feedbackswitch = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ItemcontrolTypeHintswitch _hintswitch;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ItemcontrolTypeHintswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("hintswitch")]
        public ItemcontrolTypeHintswitch Hintswitch {
            get {
                return this._hintswitch;
            }
            set {
                this._hintswitch = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ItemcontrolTypeSolutionswitch _solutionswitch;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ItemcontrolTypeSolutionswitch.Yes)]
        [System.Xml.Serialization.XmlAttributeAttribute("solutionswitch")]
        public ItemcontrolTypeSolutionswitch Solutionswitch {
            get {
                return this._solutionswitch;
            }
            set {
                this._solutionswitch = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ItemcontrolTypeView _view;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ItemcontrolTypeView.All)]
        [System.Xml.Serialization.XmlAttributeAttribute("view")]
        public ItemcontrolTypeView View {
            get {
                return this._view;
            }
            set {
                this._view = value;
            }
        }
        
        /// <remarks/>
        public ItemcontrolType() {
        }
    }
    
    /// <summary>
    /// Content of the "itemfeedback" element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("itemfeedbackType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("itemfeedback", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class ItemfeedbackType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SolutionType> _solution;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<HintType> _hint;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_mat")]
        public System.Collections.Generic.List<Flow_MatType> Flow_Mat {
            get {
                return this._flow_Mat;
            }
            private set {
                this._flow_Mat = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_MatSpecified {
            get { return Flow_Mat.Count != 0; }
        }
        
        /// <remarks/>
        public ItemfeedbackType() {
            this._flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
            this._material = new System.Collections.Generic.List<MaterialType>();
            this._solution = new System.Collections.Generic.List<SolutionType>();
            this._hint = new System.Collections.Generic.List<HintType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material {
            get {
                return this._material;
            }
            private set {
                this._material = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified {
            get { return Material.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("solution")]
        public System.Collections.Generic.List<SolutionType> Solution {
            get {
                return this._solution;
            }
            private set {
                this._solution = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SolutionSpecified {
            get { return Solution.Count != 0; }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hint")]
        public System.Collections.Generic.List<HintType> Hint {
            get {
                return this._hint;
            }
            private set {
                this._hint = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HintSpecified {
            get { return Hint.Count != 0; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ItemfeedbackTypeView _view;
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ItemfeedbackTypeView.All)]
        [System.Xml.Serialization.XmlAttributeAttribute("view")]
        public ItemfeedbackTypeView View {
            get {
                return this._view;
            }
            set {
                this._view = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute("ident")]
        public string Ident { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("title")]
        public string Title { get; set; }
    }
}
