/*
 * Raised when metadata is requested for a media id that the storage does not hold; the exporter
 * rethrows it instead of turning it into an item error.
 */
namespace Surpass.ItemPorting.Spreadsheet;

public class MediaMetadataNotFoundException: Exception
{
    public MediaMetadataNotFoundException(long mediaId) : base($"Error occurred during getting media metadata for mediaId={mediaId}")
    {
    }
}
