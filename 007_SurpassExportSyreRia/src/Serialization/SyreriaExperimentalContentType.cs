/*
 * Maps a named experimental_content container in the vue namespace. Its parameter elements are
 * written first and an optional section second, with the section placed in the QTI namespace.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("experimental_content", Namespace = "http://www.vue.com/schemas")]
public class SyreRiaExperimentalContentType
{
    /// <summary>
    /// Nullable, but the constructor fills it with an empty list, so parameters can be added
    /// without a null check.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreRiaExperimentalContentParameterType>? _syreriaExperimentalContentParameters;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("experimental_content_parameter", Order = 1)]
    public System.Collections.Generic.List<SyreRiaExperimentalContentParameterType>? SyreriaExperimentalContentParameters
    {
        get => _syreriaExperimentalContentParameters;
        set => _syreriaExperimentalContentParameters = value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("section", Order = 2, Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public SectionType? Section
    {
        // Order 2 puts the section after all parameters; a null section writes no element.
        get;
        set;
    }

    /// <summary>
    /// Starts empty, so an unnamed container is still written, as name="".
    /// </summary>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlAttributeAttribute("name")]
    public string Name { get; set; } = string.Empty;

    /// <remarks/>
    public SyreRiaExperimentalContentType() => _syreriaExperimentalContentParameters = new();
}
