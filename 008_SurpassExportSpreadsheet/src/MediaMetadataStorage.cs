/*
 * Keeps media metadata by media id, and the first value stored for an id wins. SetData ignores an
 * id that is already present. GetData throws MediaMetadataNotFoundException for an id that was
 * never stored. GetKeys returns the live key collection of the backing dictionary.
 */
using Surpass.Common.SurpassApi.ItemMedia;

namespace Surpass.Export.Spreadsheet;

public interface IMediaMetadataStorage : IHashStorage<MediaMetadata>;

public class MediaMetadataNotFoundException(long mediaId) : Exception($"Error occurred during getting media metadata for mediaId={mediaId}");

public class MediaMetadataStorage : IMediaMetadataStorage
{
    private readonly Dictionary<long, MediaMetadata> _mediaMetadata = [];

    public MediaMetadata GetData(long mediaId)
    {
        if (!HasData(mediaId))
            throw new MediaMetadataNotFoundException(mediaId);

        return _mediaMetadata[mediaId];
    }

    public void SetData(long mediaId, MediaMetadata data)
    {
        // SetData(5, a) followed by SetData(5, b) leaves a stored, and b is dropped without any
        // error.
        if (HasData(mediaId))
            return;

        _mediaMetadata[mediaId] = data;
    }

    public bool HasData(long mediaId)
    {
        return _mediaMetadata.ContainsKey(mediaId);
    }

    public IEnumerable<long> GetKeys()
    {
        return _mediaMetadata.Keys;
    }
}
