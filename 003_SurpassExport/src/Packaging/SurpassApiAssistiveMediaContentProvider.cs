using Surpass.Common.SurpassApi;

namespace Surpass.Export.Packaging;

public class SurpassApiAssistiveMediaContentProvider : FileContentProvider<AssistiveMediaFile>
{
    private readonly ISurpassApisFactory _apisFactory;

    public SurpassApiAssistiveMediaContentProvider(ISurpassApisFactory apisFactory)
    {
        _apisFactory = apisFactory;
    }

    public override async Task<Stream> GetContentAsync(AssistiveMediaFile file, CancellationToken cancellationToken = default)
    {
        var api = _apisFactory.CreateAssistiveMediaApi();

        // The item's assistive media entry names the media whose data is the file; it throws
        // NotFoundException when the media is not the item's assistive media.
        var assistiveMedia = await api.GetAssistiveMediaAsync(file.ItemId, file.MediaId, cancellationToken)
            .ConfigureAwait(false);

        return await api.GetMediaDataAsync(assistiveMedia.Id ?? file.MediaId, cancellationToken)
            .ConfigureAwait(false);
    }
}
