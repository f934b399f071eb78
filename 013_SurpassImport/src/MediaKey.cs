namespace Surpass.Import;

/// <summary>
/// Looks up the uploaded media id of a file path under one role.
/// </summary>
public record MediaKey(string RelativePath, MediaRole Role);
