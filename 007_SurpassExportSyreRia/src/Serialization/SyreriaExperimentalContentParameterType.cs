namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("experimental_content_parameter", Namespace = "http://www.vue.com/schemas")]
public class SyreRiaExperimentalContentParameterType
{
    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("pname")]
    public string ParameterName { get; set; } = string.Empty;

    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; } = string.Empty;
}
