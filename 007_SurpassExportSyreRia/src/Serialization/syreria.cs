namespace Surpass.Export.SyreRia.Serialization;

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("sectioncontrol", Namespace="http://www.vue.com/schemas")]
public partial class SyreriaSectioncontrolType {
    
    [System.Xml.Serialization.XmlAttributeAttribute("reviewable")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Reviewable { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("presentational")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Presentational { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("previous_navigation_available")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool PreviousNavigationAvailable { get; set; } = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute("end_assessment")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool EndAssessment { get; set; } = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute("end_assessment_resumable")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool EndAssessmentResumable { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("response_required")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool ResponseRequired { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("require_complete_item_display")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool RequireCompleteItemDisplay { get; set; } = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute("response_confirmation")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool ResponseConfirmation { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("no_response_confirmation")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool NoResponseConfirmation { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("previous_section_navigation_available")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool PreviousSectionNavigationAvailable { get; set; } = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute("record_outcome")]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool RecordOutcome { get; set; } = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute("default_hotkeys_enabled")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool DefaultHotkeysEnabled { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("breakable")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Breakable { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("exit_confirmation")]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool ExitConfirmation { get; set; } = false;
    
    [System.Xml.Serialization.XmlAttributeAttribute("duration_adjustment_ratio")]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public int DurationAdjustmentRatio { get; set; } = 0;
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("showwindow", Namespace="http://www.vue.com/schemas")]
public partial class SyreriaShowWindowType {
    
    private System.Collections.Generic.List<SyreriaItemreferenceType> _syreriaItemreference;

    [System.Xml.Serialization.XmlAttributeAttribute("title")]
    public string Title { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    public string Name { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("window_width")]
    public string WindowWidth { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("window_height")]
    public string WindowHeight { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("solo_window_display")]
    public bool IsSoloWindowDisplay { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    [System.Xml.Serialization.XmlElementAttribute("itemreference")]
    public System.Collections.Generic.List<SyreriaItemreferenceType> ItemReference { get => _syreriaItemreference; private set => _syreriaItemreference = value; }

    [System.Xml.Serialization.XmlAttributeAttribute("window_position")]
    public string WindowPosition { get; set; } = "center-center";
    public SyreriaShowWindowType()
    {
        _syreriaItemreference = new();
    }
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("splitpresentation", Namespace="http://www.vue.com/schemas")]
public partial class SyreriaSplitPresentationType {
    
    [System.Xml.Serialization.XmlAttributeAttribute("orientation")]
    public Render_SliderTypeOrientation Orientation { get; set; }
    
    [System.Xml.Serialization.XmlAttributeAttribute("ratio")]
    public string Ratio { get; set; } = "0.5";
    
    [System.Xml.Serialization.XmlAttributeAttribute("allowadjustment")]
    public string Allowadjustment { get; set; } = "true";
}

public abstract partial class MatcontentType {
}

[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("fieldentry", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class QtimetadatafieldentryType {
    
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("list", Namespace="http://www.vue.com/schemas")]
    public SyreriaListType SyreriaList { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("qtimetadatafieldType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("qtimetadatafield", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class QtimetadatafieldType {
    
    [System.ComponentModel.DataAnnotations.Required]
    [System.Xml.Serialization.XmlElementAttribute("fieldlabel", Order=1)]
    public string Fieldlabel { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("lang", Namespace="http://www.w3.org/XML/1998/namespace", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Lang { get; set; }

    [System.ComponentModel.DataAnnotations.Required]
    [System.Xml.Serialization.XmlElementAttribute("fieldentry", Order=2)]
    public QtimetadatafieldentryType Fieldentry { get; set; } = new();
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("response_lidType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("response_lid", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class Response_LidType {
    
    private Response_LidTypeRcardinality _rcardinality;
    
    private Response_LidTypeRtiming _rtiming = Response_LidTypeRtiming.No;
    
    [System.Xml.Serialization.XmlElementAttribute("render_hotspot", Namespace="http://www.vue.com/schemas")]
    public SyreriaRenderHotspot EvsanorHotspot { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("material")]
    public MaterialType Material { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("material_ref")]
    public Material_RefType Material_Ref { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("render_choice")]
    public Render_ChoiceType Render_Choice { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("render_hotspot")]
    public Render_HotspotType Render_Hotspot { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("render_slider")]
    public Render_SliderType Render_Slider { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("render_fib")]
    public Render_FibType Render_Fib { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("render_extension")]
    public Render_ExtensionType Render_Extension { get; set; }

    [System.ComponentModel.DefaultValueAttribute(Response_LidTypeRcardinality.Single)]
    [System.Xml.Serialization.XmlAttributeAttribute("rcardinality")]
    public Response_LidTypeRcardinality Rcardinality { get => _rcardinality; set => _rcardinality = value; }

    [System.ComponentModel.DefaultValueAttribute(Response_LidTypeRtiming.No)]
    [System.Xml.Serialization.XmlAttributeAttribute("rtiming")]
    public Response_LidTypeRtiming Rtiming { get => _rtiming; set => _rtiming = value; }

    [System.ComponentModel.DataAnnotations.Required]
    [System.Xml.Serialization.XmlAttributeAttribute("ident")]
    public string Ident { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("sectionproc_extensionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("sectionproc_extension", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class Sectionproc_ExtensionType {
    
    private System.Collections.Generic.List<System.Xml.XmlElement> _any;
    
    private System.Collections.Generic.List<System.Xml.XmlAttribute> _anyAttribute;
    
    public Sectionproc_ExtensionType()
    {
        _any = new System.Collections.Generic.List<System.Xml.XmlElement>();
        _anyAttribute = new System.Collections.Generic.List<System.Xml.XmlAttribute>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("sectioncontrol", Namespace="http://www.vue.com/schemas")]
    public SyreriaSectioncontrolType Sectioncontrol { get; set; }

    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Collections.Generic.List<System.Xml.XmlElement> Any { get => _any; private set => _any = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AnySpecified => Any.Count != 0;

    [System.Xml.Serialization.XmlAnyAttributeAttribute()]
    public System.Collections.Generic.List<System.Xml.XmlAttribute> AnyAttribute { get => _anyAttribute; private set => _anyAttribute = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AnyAttributeSpecified => AnyAttribute.Count != 0;

    [System.Xml.Serialization.XmlTextAttribute()]
    public string[] Text { get; set; }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("sectionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("section", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class SectionType {
    
    private System.Collections.Generic.List<QtimetadataType> _qtimetadata;
    
    private System.Collections.Generic.List<ObjectivesType> _objectives;
    
    private System.Collections.Generic.List<SectioncontrolType> _sectioncontrol;
    
    private System.Collections.Generic.List<string> _sectionprecondition;
    
    private System.Collections.Generic.List<string> _sectionpostcondition;
    
    private System.Collections.Generic.List<RubricType> _rubric;
    
    private System.Collections.Generic.List<Outcomes_ProcessingType> _outcomes_Processing;
    
    private System.Collections.Generic.List<SectionfeedbackType> _sectionfeedback;
    
    private System.Collections.Generic.List<ItemrefType> _itemref;
    
    private System.Collections.Generic.List<ItemType> _item;
    
    private System.Collections.Generic.List<SectionrefType> _sectionref;
    
    private System.Collections.Generic.List<SectionType> _section;
    
    public SectionType()
    {
        _qtimetadata = new System.Collections.Generic.List<QtimetadataType>();
        _objectives = new System.Collections.Generic.List<ObjectivesType>();
        _sectioncontrol = new System.Collections.Generic.List<SectioncontrolType>();
        _sectionprecondition = new System.Collections.Generic.List<string>();
        _sectionpostcondition = new System.Collections.Generic.List<string>();
        _rubric = new System.Collections.Generic.List<RubricType>();
        _outcomes_Processing = new System.Collections.Generic.List<Outcomes_ProcessingType>();
        _sectionfeedback = new System.Collections.Generic.List<SectionfeedbackType>();
        _itemref = new System.Collections.Generic.List<ItemrefType>();
        _item = new System.Collections.Generic.List<ItemType>();
        _sectionref = new System.Collections.Generic.List<SectionrefType>();
        _section = new System.Collections.Generic.List<SectionType>();
    }
    
    [System.Xml.Serialization.XmlElementAttribute("experimental_content", Namespace="http://www.vue.com/schemas", Order=8)]
    public SyreRiaExperimentalContentType SyreRiaExperimentalContent { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("qticomment", Order=13)]
    public QticommentType Qticomment { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("duration", Order=1)]
    public string Duration { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("qtimetadata", Order=2)]
    public System.Collections.Generic.List<QtimetadataType> Qtimetadata { get => _qtimetadata; private set => _qtimetadata = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool QtimetadataSpecified => Qtimetadata.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("objectives", Order=14)]
    public System.Collections.Generic.List<ObjectivesType> Objectives { get => _objectives; private set => _objectives = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ObjectivesSpecified => Objectives.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("sectioncontrol", Order=15)]
    public System.Collections.Generic.List<SectioncontrolType> Sectioncontrol { get => _sectioncontrol; private set => _sectioncontrol = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectioncontrolSpecified => Sectioncontrol.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("sectionprecondition", Order=4)]
    public System.Collections.Generic.List<string> Sectionprecondition { get => _sectionprecondition; private set => _sectionprecondition = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectionpreconditionSpecified => Sectionprecondition.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("sectionpostcondition", Order=16)]
    public System.Collections.Generic.List<string> Sectionpostcondition { get => _sectionpostcondition; private set => _sectionpostcondition = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectionpostconditionSpecified => Sectionpostcondition.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("rubric", Order=3)]
    public System.Collections.Generic.List<RubricType> Rubric { get => _rubric; private set => _rubric = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RubricSpecified => Rubric.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("presentation_material", Order=17)]
    public Presentation_MaterialType Presentation_Material { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("outcomes_processing", Order=5)]
    public System.Collections.Generic.List<Outcomes_ProcessingType> Outcomes_Processing { get => _outcomes_Processing; private set => _outcomes_Processing = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Outcomes_ProcessingSpecified => Outcomes_Processing.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("sectionproc_extension", Order=6)]
    public Sectionproc_ExtensionType Sectionproc_Extension { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("sectionfeedback", Order=18)]
    public System.Collections.Generic.List<SectionfeedbackType> Sectionfeedback { get => _sectionfeedback; private set => _sectionfeedback = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectionfeedbackSpecified => Sectionfeedback.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("selection_ordering", Order=7)]
    public Selection_OrderingType Selection_Ordering { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("reference", Order=19)]
    public ReferenceType Reference { get; set; }

    [System.Xml.Serialization.XmlElementAttribute("itemref", Order=9)]
    public System.Collections.Generic.List<ItemrefType> Itemref { get => _itemref; set => _itemref = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ItemrefSpecified => Itemref.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("item", Order=10)]
    public System.Collections.Generic.List<ItemType> Item { get => _item; private set => _item = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ItemSpecified => this.Item.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("sectionref", Order=11)]
    public System.Collections.Generic.List<SectionrefType> Sectionref { get => _sectionref; private set => _sectionref = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectionrefSpecified => Sectionref.Count != 0;

    [System.Xml.Serialization.XmlElementAttribute("section", Order=12)]
    public System.Collections.Generic.List<SectionType> Section { get => _section; private set => _section = value; }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SectionSpecified => Section.Count != 0;

    [System.ComponentModel.DataAnnotations.Required]
    [System.Xml.Serialization.XmlAttributeAttribute("ident")]
    public string Ident { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("title")]
    public string Title { get; set; }

    [System.Xml.Serialization.XmlAttributeAttribute("lang", Namespace="http://www.w3.org/XML/1998/namespace", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
    public string Lang { get; set; }
}
