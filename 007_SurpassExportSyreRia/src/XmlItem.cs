using System.Xml.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Represents an item tool.
/// </summary>
/// <param name="Type">The tool type.</param>
/// <param name="Label">The display label for the tool.</param>
[XmlRoot(ElementName = "tool")]
public record ItemTool([property: XmlAttribute(AttributeName = "type")] string Type, string Label);

/// <summary>
/// Extracted multimedia objects.
/// </summary>
[XmlRoot(ElementName = "mediaObject")]
public record Media()
{
    /// <summary>
    /// Gets the media ID.
    /// </summary>
    [XmlAttribute(AttributeName = "id")]
    public required long Id { get; init; }

    /// <summary>
    /// Gets the external ID of the media.
    /// </summary>
    [XmlAttribute(AttributeName = "external_id")]
    public required string? ExternalId { get; init; }

    /// <summary>
    /// Gets the media metadata.
    /// </summary>
    public required MediaMetadata Metadata { get; init; } = new() { FileExtension = string.Empty, Name = string.Empty };
}

/// <summary>
/// Represents a multimedia object as opposed to a raw MathML item.
/// </summary>
[XmlRoot(ElementName = "multimediaComponent")]
public record MultimediaComponent()
{
    /// <summary>
    /// Gets the text for the component.
    /// </summary>
    [XmlText]
    public string? Text { get; set; }

    /// <summary>
    /// Gets the MathML within for the component.
    /// </summary>
    [XmlAttribute("mathml")]
    public string? MathMl { get; init; }

    /// <summary>
    /// Gets the image component to display, if any.
    /// </summary>
    [XmlElement("mediaObject")]
    public Media? Media { get; init; }
}

/// <summary>
/// Metadata associated with an item's clipboard media.
/// </summary>
public record MediaMetadata()
{
    /// <summary>
    /// Gets the file extension for the media.
    /// </summary>
    [XmlAttribute(AttributeName = "file_extension")]
    public required string? FileExtension { get; init; } = string.Empty;

    /// <summary>
    /// Gets the file name for the component.
    /// </summary>
    [XmlAttribute(AttributeName = "name")]
    public required string? Name { get; init; } = string.Empty;
}
