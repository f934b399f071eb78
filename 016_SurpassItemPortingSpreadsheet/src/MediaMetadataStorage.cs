/*
 * Keeps media metadata in memory, keyed by media id. The exporter reads it back through GetKeys
 * and GetData to list media files as package assets.
 */
using System.Collections.Generic;

namespace Surpass.ItemPorting.Spreadsheet
{
    public class MediaMetadataStorage : IMediaMetadataStorage, IHashStorage<MediaMetadata>
    {
        private readonly Dictionary<long, MediaMetadata> _mediaMetadata = new();

        public MediaMetadata GetData(long mediaId)
        {
            if (HasData(mediaId))
            {
                return _mediaMetadata[mediaId];
            }
            // An unknown id is an error, not a null result.
            throw new MediaMetadataNotFoundException(mediaId);
        }

        public void SetData(long mediaId, MediaMetadata data)
        {
            // The first write for an id wins. A later SetData with the same id is silently
            // ignored, so the stored metadata is never replaced.
            if (!HasData(mediaId))
            {
                _mediaMetadata[mediaId] = data;
                return;
            }
        }

        public bool HasData(long mediaId) => _mediaMetadata.ContainsKey(mediaId);

        public IEnumerable<long> GetKeys()
        {
            return _mediaMetadata.Keys;            
        }
    }
}
