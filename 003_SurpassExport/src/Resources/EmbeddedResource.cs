using System.Reflection;

namespace Surpass.Export.Resources;

/// <summary>
///     Represents an embedded resource of Surpass Export.
/// </summary>
public record EmbeddedResource
{
    /// <summary>
    ///     Creates a new embedded resource.
    /// </summary>
    /// <param name="name">The resource name including folder prefix.</param>
    /// <param name="assembly">The dll or exe assembly that the resource is included within.</param>
    public EmbeddedResource(string name, Assembly assembly)
    {
        // Name must be the full manifest resource name. GetContent throws
        // InvalidOperationException when no resource has that name.
        Name = name;
        // The extension is the text after the last dot, without the dot:
        // "Images.pdf_thumbnail.png" gives "png". A name with no extension gives an empty string.
        Extension = Path.HasExtension(Name) ? Path.GetExtension(Name)[1..] : string.Empty;
        Assembly = assembly;
    }

    /// <summary>
    ///     The .NET assembly that the resource is included within.
    /// </summary>
    public Assembly Assembly { get; }

    /// <summary>
    ///     The resource name, including the folder prefix.
    /// </summary>
    public string Name { get; }

    /// <summary>
    ///     The resource extension without the leading period.
    /// </summary>
    public string Extension { get; }

    /// <summary>
    ///     Gets the raw content of the embedded resources as a stream.
    /// </summary>
    public Stream GetContent() =>
        Assembly.GetManifestResourceStream(Name) ?? throw new InvalidOperationException("Embedded resource not found");
}
