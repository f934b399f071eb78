namespace Surpass.Export.SyreRia.Serialization {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("presentationType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("presentation", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class PresentationType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;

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
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
#nullable restore

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("flow")]
        public FlowType Flow { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material
        {
            get
            {
                return _material;
            }
            private set
            {
                _material = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified
        {
            get
            {
                return Material.Count != 0;
            }
        }

        public PresentationType()
        {
            _material = new System.Collections.Generic.List<MaterialType>();
            _response_Lid = new System.Collections.Generic.List<Response_LidType>();
            _response_Xy = new System.Collections.Generic.List<Response_XyType>();
            _response_Str = new System.Collections.Generic.List<Response_StrType>();
            _response_Num = new System.Collections.Generic.List<Response_NumType>();
            _response_Grp = new System.Collections.Generic.List<Response_GrpType>();
            _response_Extension = new System.Collections.Generic.List<Response_ExtensionType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_lid")]
        public System.Collections.Generic.List<Response_LidType> Response_Lid
        {
            get
            {
                return _response_Lid;
            }
            private set
            {
                _response_Lid = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LidSpecified
        {
            get
            {
                return Response_Lid.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_xy")]
        public System.Collections.Generic.List<Response_XyType> Response_Xy
        {
            get
            {
                return _response_Xy;
            }
            private set
            {
                _response_Xy = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_XySpecified
        {
            get
            {
                return Response_Xy.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_str")]
        public System.Collections.Generic.List<Response_StrType> Response_Str
        {
            get
            {
                return _response_Str;
            }
            private set
            {
                _response_Str = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_StrSpecified
        {
            get
            {
                return Response_Str.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_num")]
        public System.Collections.Generic.List<Response_NumType> Response_Num
        {
            get
            {
                return _response_Num;
            }
            private set
            {
                _response_Num = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_NumSpecified
        {
            get
            {
                return Response_Num.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_grp")]
        public System.Collections.Generic.List<Response_GrpType> Response_Grp
        {
            get
            {
                return _response_Grp;
            }
            private set
            {
                _response_Grp = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_GrpSpecified
        {
            get
            {
                return Response_Grp.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_extension")]
        public System.Collections.Generic.List<Response_ExtensionType> Response_Extension
        {
            get
            {
                return _response_Extension;
            }
            private set
            {
                _response_Extension = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_ExtensionSpecified
        {
            get
            {
                return Response_Extension.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("label")]
#nullable disable
        public string Label { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lang", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace")]
#nullable disable
        public string Lang { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("y0")]
#nullable disable
        public string Y0 { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("x0")]
#nullable disable
        public string X0 { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
#nullable disable
        public string Width { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
#nullable disable
        public string Height { get; set; }
#nullable restore
 }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("presentation_materialType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("presentation_material", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Presentation_MaterialType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_MatType> _flow_Mat;

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_mat")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<Flow_MatType> Flow_Mat
        {
            get
            {
                return _flow_Mat;
            }
            private set
            {
                _flow_Mat = value;
            }
        }

        public Presentation_MaterialType()
        {
            _flow_Mat = new System.Collections.Generic.List<Flow_MatType>();
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("processing_parameterType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("processing_parameter", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Processing_ParameterType {
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pname")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Pname { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("qticommentType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("qticomment", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class QticommentType {
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lang", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace")]
#nullable disable
        public string Lang { get; set; }
#nullable restore
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("qtimetadataType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("qtimetadata", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class QtimetadataType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<QtimetadatafieldType> _qtimetadatafield;

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("vocabulary")]
        public VocabularyType Vocabulary { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("qtimetadatafield")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<QtimetadatafieldType> Qtimetadatafield
        {
            get
            {
                return _qtimetadatafield;
            }
            set
            {
                _qtimetadatafield = value;
            }
        }

        public QtimetadataType()
        {
            _qtimetadatafield = new System.Collections.Generic.List<QtimetadatafieldType>();
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("questestinteropType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("questestinterop", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class QuestestinteropType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<SectionType> _section;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ItemType> _item;

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
#nullable restore

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("objectbank")]
        public ObjectbankType Objectbank { get; set; }
#nullable restore

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("assessment")]
        public AssessmentType Assessment { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("section")]
        public System.Collections.Generic.List<SectionType> Section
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified
        {
            get
            {
                return Section.Count != 0;
            }
        }
        public QuestestinteropType()
        {
            _section = new System.Collections.Generic.List<SectionType>();
            _item = new System.Collections.Generic.List<ItemType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public System.Collections.Generic.List<ItemType> Item
        {
            get
            {
                return _item;
            }
            private set
            {
                _item = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified
        {
            get
            {
                return this.Item.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("referenceType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("reference", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class ReferenceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MattextType> _mattext;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatemtextType> _matemtext;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatimageType> _matimage;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MataudioType> _mataudio;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatvideoType> _matvideo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatappletType> _matapplet;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatapplicationType> _matapplication;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MatbreakType> _matbreak;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Mat_ExtensionType> _mat_Extension;

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType Qticomment { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material
        {
            get
            {
                return _material;
            }
            private set
            {
                _material = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified
        {
            get
            {
                return Material.Count != 0;
            }
        }
        public ReferenceType()
        {
            _material = new System.Collections.Generic.List<MaterialType>();
            _mattext = new System.Collections.Generic.List<MattextType>();
            _matemtext = new System.Collections.Generic.List<MatemtextType>();
            _matimage = new System.Collections.Generic.List<MatimageType>();
            _mataudio = new System.Collections.Generic.List<MataudioType>();
            _matvideo = new System.Collections.Generic.List<MatvideoType>();
            _matapplet = new System.Collections.Generic.List<MatappletType>();
            _matapplication = new System.Collections.Generic.List<MatapplicationType>();
            _matbreak = new System.Collections.Generic.List<MatbreakType>();
            _mat_Extension = new System.Collections.Generic.List<Mat_ExtensionType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mattext")]
        public System.Collections.Generic.List<MattextType> Mattext
        {
            get
            {
                return _mattext;
            }
            private set
            {
                _mattext = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MattextSpecified
        {
            get
            {
                return Mattext.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matemtext")]
        public System.Collections.Generic.List<MatemtextType> Matemtext
        {
            get
            {
                return _matemtext;
            }
            private set
            {
                _matemtext = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatemtextSpecified
        {
            get
            {
                return Matemtext.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matimage")]
        public System.Collections.Generic.List<MatimageType> Matimage
        {
            get
            {
                return _matimage;
            }
            private set
            {
                _matimage = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatimageSpecified
        {
            get
            {
                return Matimage.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mataudio")]
        public System.Collections.Generic.List<MataudioType> Mataudio
        {
            get
            {
                return _mataudio;
            }
            private set
            {
                _mataudio = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MataudioSpecified
        {
            get
            {
                return Mataudio.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matvideo")]
        public System.Collections.Generic.List<MatvideoType> Matvideo
        {
            get
            {
                return _matvideo;
            }
            private set
            {
                _matvideo = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatvideoSpecified
        {
            get
            {
                return Matvideo.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matapplet")]
        public System.Collections.Generic.List<MatappletType> Matapplet
        {
            get
            {
                return _matapplet;
            }
            private set
            {
                _matapplet = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatappletSpecified
        {
            get
            {
                return Matapplet.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matapplication")]
        public System.Collections.Generic.List<MatapplicationType> Matapplication
        {
            get
            {
                return _matapplication;
            }
            private set
            {
                _matapplication = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatapplicationSpecified
        {
            get
            {
                return Matapplication.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matbreak")]
        public System.Collections.Generic.List<MatbreakType> Matbreak
        {
            get
            {
                return _matbreak;
            }
            private set
            {
                _matbreak = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MatbreakSpecified
        {
            get
            {
                return Matbreak.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mat_extension")]
        public System.Collections.Generic.List<Mat_ExtensionType> Mat_Extension
        {
            get
            {
                return _mat_Extension;
            }
            private set
            {
                _mat_Extension = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Mat_ExtensionSpecified
        {
            get
            {
                return Mat_Extension.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("render_choiceType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("render_choice", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Render_ChoiceType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<MaterialType> _material;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Material_RefType> _material_Ref;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Response_LabelType> _response_Label;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Flow_LabelType> _flow_Label;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material")]
        public System.Collections.Generic.List<MaterialType> Material
        {
            get
            {
                return _material;
            }
            private set
            {
                _material = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified
        {
            get
            {
                return Material.Count != 0;
            }
        }
        public Render_ChoiceType()
        {
            _material = new System.Collections.Generic.List<MaterialType>();
            _material_Ref = new System.Collections.Generic.List<Material_RefType>();
            _response_Label = new System.Collections.Generic.List<Response_LabelType>();
            _flow_Label = new System.Collections.Generic.List<Flow_LabelType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("material_ref")]
        public System.Collections.Generic.List<Material_RefType> Material_Ref
        {
            get
            {
                return _material_Ref;
            }
            private set
            {
                _material_Ref = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Material_RefSpecified
        {
            get
            {
                return Material_Ref.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("response_label")]
        public System.Collections.Generic.List<Response_LabelType> Response_Label
        {
            get
            {
                return _response_Label;
            }
            private set
            {
                _response_Label = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Response_LabelSpecified
        {
            get
            {
                return Response_Label.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("flow_label")]
        public System.Collections.Generic.List<Flow_LabelType> Flow_Label
        {
            get
            {
                return _flow_Label;
            }
            set
            {
                _flow_Label = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_LabelSpecified
        {
            get
            {
                return Flow_Label.Count != 0;
            }
        }

        /// <remarks/>
#nullable disable
        [System.Xml.Serialization.XmlElementAttribute("response_na")]
        public Response_NaType Response_Na { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("shuffle")]
        [System.ComponentModel.DefaultValueAttribute(Render_ChoiceTypeShuffle.No)]
        public Render_ChoiceTypeShuffle Shuffle { get; set; } = Render_ChoiceTypeShuffle.No;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("minnumber")]
#nullable disable
        public string Minnumber { get; set; }
#nullable restore

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("maxnumber")]
#nullable disable
        public string Maxnumber { get; set; }
#nullable restore
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("render_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("render_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Render_ExtensionType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<System.Xml.XmlElement> _any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<System.Xml.XmlAttribute> _anyAttribute;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnySpecified
        {
            get
            {
                return Any.Count != 0;
            }
        }

        public Render_ExtensionType()
        {
            _any = new System.Collections.Generic.List<System.Xml.XmlElement>();
            _anyAttribute = new System.Collections.Generic.List<System.Xml.XmlAttribute>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlAttribute> AnyAttribute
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

        /// <remarks/>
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
    }
}
