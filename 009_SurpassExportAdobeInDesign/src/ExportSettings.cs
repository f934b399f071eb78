namespace Surpass.Export.AdobeInDesign;

public record ExportSettings
{
    /// <summary>
    /// Folder of the package that holds the media files the XML references.
    /// </summary>
    public string AssetsFolder { get; init; } = "assets";
}
