namespace Surpass.Import;

public interface IMediaImporter
{
    /// <summary>
    /// Returns the new media id, or null when the upload failed.
    /// </summary>
    Task<long?> ImportAsync(MediaMetadata media, string subjectReference, CancellationToken ct);
}
