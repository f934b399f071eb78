namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("render_hotspot", Namespace = "http://www.vue.com/schemas")]
public class SyreriaRenderHotspot
{
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("minnumber")]
    public string Minnumber { get; set; } = "1";

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("maxnumber")]
    public string Maxnumber { get; set; } = "1";

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("background_image_uri")]
    public string BackgroundImageUri { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("hotspot_uri")]
    public string HotspotUri { get; set; } = string.Empty;
}
