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
        // The media must be the item's assistive media (the lookup fails otherwise); its content
        // is then read as any media's.
        _ = await _apisFactory.CreateAssistiveMediaApi()
            .GetAssistiveMediaAsync(file.ItemId, file.MediaId, cancellationToken)
            .ConfigureAwait(false);

        return await _apisFactory.CreateGetMediaApiApi()
            .GetMediaDataAsync(file.MediaId, cancellationToken)
            .ConfigureAwait(false);
    }
}
