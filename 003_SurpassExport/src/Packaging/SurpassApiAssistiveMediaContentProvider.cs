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
        var assistiveResponse = await _apisFactory.CreateAssistiveMediaApi()
            .GetFileAssists()
            .ConfigureAwait(false);

        // First throws InvalidOperationException when no entry has this MediaId.
        var media = assistiveResponse.ResponseData.First(a => a.MediaId == file.MediaId);
        var filesInItem = from item in media.MediaItems
                          where item.ItemId == file.ItemId
                          from mediaFile in item.MediaArray
                          from mediaArray in mediaFile.MediaFileArray
                          select new { mediaFile.MediaContentType, mediaArray.Content };

        // Index counts content entries across all media files of the item, in order. ElementAt
        // throws ArgumentOutOfRangeException when Index is past the end.
        var fileContentAndContentType = filesInItem.ElementAt(file.Index);

        return new MemoryStream(Convert.FromBase64String(fileContentAndContentType.Content));
    }
}
