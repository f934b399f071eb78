namespace Surpass.Import;

/// <summary>
/// A media file found in the package: its spreadsheet path, where it was extracted, its size in
/// bytes and its role.
/// </summary>
public record MediaMetadata(string RelativePath, string AbsolutePath, long FileSize, MediaRole Role)
{
    public string FileName => Path.GetFileName(AbsolutePath);

    /// <summary>
    /// Lower case, without the dot, as the media validators' extension lists are written.
    /// </summary>
    public string Extension => FileUtility.NormalizeExtension(Path.GetExtension(AbsolutePath));
}
