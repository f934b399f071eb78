/*
 * Gets a media entry's content by its media id from the media API. The API's stream is returned
 * directly to the caller.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Packaging;

public class SurpassApiMediaFileContentProvider : FileContentProvider<MediaFile>
{
    private readonly ISurpassApisFactory _apisFactory;

    public SurpassApiMediaFileContentProvider(ISurpassApisFactory apisFactory)
    {
        _apisFactory = apisFactory;
    }

    public override async Task<Stream> GetContentAsync(MediaFile file, CancellationToken cancellationToken = default)
    {
        return await _apisFactory.CreateGetMediaApiApi().GetMediaDataAsync(file.MediaId, cancellationToken)
            .ConfigureAwait(false);
    }
}
