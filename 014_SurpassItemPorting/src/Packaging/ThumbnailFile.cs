/*
 * Describes a package entry at its own relative path that will hold a thumbnail of another entry,
 * made with the given settings. Making a thumbnail of a thumbnail is rejected.
 */
namespace Surpass.Export.Packaging;

public record ThumbnailFile : FileEntry, IEquatable<ThumbnailFile>
{
    private readonly FileEntry _source;
    private readonly ThumbnailSettings _settings;

    public ThumbnailFile(string relativePath, FileEntry source, ThumbnailSettings settings)
        : base(relativePath)
    {
        if (source is ThumbnailFile)
            throw new ArgumentException("ThumbnailFile cannot be the source of ThumbnailFile", nameof(source));

        _source = source;
        _settings = settings;
    }

    protected override Type EqualityContract => typeof(ThumbnailFile);

    public FileEntry Source => _source;

    public ThumbnailSettings Settings => _settings;
}
