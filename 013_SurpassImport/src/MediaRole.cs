namespace Surpass.Import;

/// <summary>
/// What a media file is used for on an item: its own media (Step3) or a source material.
/// </summary>
public enum MediaRole
{
    Step3,
    SourceMaterial
}
