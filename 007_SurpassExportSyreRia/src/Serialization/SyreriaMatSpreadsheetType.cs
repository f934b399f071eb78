namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("matspreadsheet", Namespace = "http://www.vue.com/schemas")]
public class SyreriaMatSpreadsheetType : MatcontentType
{
    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("uri")]
    public string Uri { get; set; } = string.Empty;

    /// <remarks/>
    [System.ComponentModel.DefaultValueAttribute(true)]
    [System.Xml.Serialization.XmlAttributeAttribute("embedURI")]
    public bool IsEmbedURI { get; set; } = true;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("maxcolumn")]
    public string? Maxcolumn { get; set; } = "100";

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute("maxrow")]
    public string? Maxrow { get; set; } = "500";
}
