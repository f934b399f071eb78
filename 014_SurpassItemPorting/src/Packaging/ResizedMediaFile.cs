/*
 * Describes a media entry that is a scaled copy of another. It keeps the source's path and media
 * id and carries the source and the scaling. A resized file cannot itself be resized again.
 */
namespace Surpass.Export.Packaging;

public record ResizedMediaFile : MediaFile, IEquatable<ResizedMediaFile>
{
    private readonly FileEntry _source;
    private readonly MediaScaling _scaling;

    public ResizedMediaFile(MediaFile source, MediaScaling scaling)
        : base(source.RelativePath, source.MediaId)
    {
        if (source is ResizedMediaFile)
            throw new ArgumentException("ResizedMediaFile cannot be source of ResizedMediaFile", nameof(source));

        _source = source;
        _scaling = scaling;
    }

    protected override Type EqualityContract => typeof(ResizedMediaFile);

    public FileEntry Source => _source;

    public MediaScaling Scaling => _scaling;
}
