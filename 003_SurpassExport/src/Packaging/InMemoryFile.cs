namespace Surpass.Export.Packaging;

/// <summary>
/// Represents the in-memory file entry.
/// </summary>
public record InMemoryFile(string RelativePath, byte[] Bytes) : FileEntry(RelativePath);
