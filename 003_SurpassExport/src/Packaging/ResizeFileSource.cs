namespace Surpass.Export.Packaging;

/// <summary>
/// Represents the file source to resize.
/// </summary>
/// <param name="FileContent">A <see cref="Stream"/> of the file.</param>
/// <param name="FileExtension">File extension with or without initial dot (".png", "png", etc.).</param>
public record ResizeFileSource(Stream FileContent, string FileExtension);
