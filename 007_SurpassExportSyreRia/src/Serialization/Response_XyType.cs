using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Export.SyreRia.Serialization;

#pragma warning disable CS1591
/// <remarks/>
[GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[Serializable]
[DesignerCategory("code")]
[DebuggerStepThrough]
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "response_xyType")]
[XmlRoot("response_xy", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class Response_XyType
{
    /// <remarks/>
    [XmlElement("material", ElementName = "material")]
    public MaterialType? Material { get; set; }

    /// <remarks/>
    [XmlElement("material_ref", ElementName = "material_ref")]
    public Material_RefType? Material_Ref { get; set; }

    /// <remarks/>
    [XmlElement("render_choice", ElementName = "render_choice")]
    public Render_ChoiceType? Render_Choice { get; set; }

    /// <remarks/>
    [XmlElement("render_hotspot", ElementName = "render_hotspot")]
    public Render_HotspotType? Render_Hotspot { get; set; }

    /// <remarks/>
    [XmlElement("render_slider", ElementName = "render_slider")]
    public Render_SliderType? Render_Slider { get; set; }

    /// <remarks/>
    [XmlElement("render_fib", ElementName = "render_fib")]
    public Render_FibType? Render_Fib { get; set; }

    /// <remarks/>
    [XmlElement("render_extension", ElementName = "render_extension")]
    public Render_ExtensionType? Render_Extension { get; set; }

    /// <remarks/>
    [DefaultValue(typeof(Response_XyTypeRcardinality), "Single")]
    [XmlAttribute("rcardinality")]
    public Response_XyTypeRcardinality Rcardinality
    {
        get => _rcardinality;
        set => _rcardinality = value;
    }

    /// <remarks/>
    [DefaultValue(typeof(Response_XyTypeRtiming), "No")]
    [XmlAttribute("rtiming")]
    public Response_XyTypeRtiming Rtiming
    {
        get => _rtiming;
        set => _rtiming = value;
    }

    /// <remarks/>
    [Required]
    [XmlAttribute("ident")]
    public string Ident { get; set; }

    #region Fields
    [XmlIgnore]
    private Response_XyTypeRcardinality _rcardinality;

    [XmlIgnore]
    private Response_XyTypeRtiming _rtiming = Response_XyTypeRtiming.No;

    #endregion
}
