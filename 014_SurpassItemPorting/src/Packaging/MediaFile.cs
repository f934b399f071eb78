namespace Surpass.ItemPorting.Packaging;

/// <summary>
/// Represents a file item under Umbraco /media/ folder
/// </summary>
public record MediaFile(string RelativePath, long MediaId) : FileEntry(RelativePath);
