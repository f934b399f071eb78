
/*
 * Uploads one media file from disk under a subject reference and returns the id from the response,
 * which may be null.
 */
namespace Surpass.Import;

public class MediaImporter : IMediaImporter
{
    private readonly IMediaDataContext _dataContext;

    public MediaImporter(IMediaDataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public async Task<long?> ImportAsync(
        MediaMetadata media,
        string subjectReference,
        CancellationToken ct)
    {
        // Opening throws if the file does not exist. The stream is disposed only after the awaited
        // upload completes.
        using var fileStream = new FileStream(media.AbsolutePath, FileMode.Open, FileAccess.Read);
        var response = await _dataContext.CreateMediaAsync(fileStream, media.FileName, subjectReference, ct).ConfigureAwait(false);
        return response.Id;
    }
}
