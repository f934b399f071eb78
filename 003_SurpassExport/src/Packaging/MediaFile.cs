namespace Surpass.Export.Packaging;


/// <summary>
/// Represents the media file entry.
/// </summary>
public record MediaFile(string RelativePath, long MediaId) : FileEntry(RelativePath);
