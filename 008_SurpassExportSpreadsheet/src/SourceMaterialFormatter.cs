/*
 * Records each media item's metadata in the storage and returns their file paths joined by "|".
 * Example: ids 5 with "png" and 7 with "urls" give paths for 5.png and 7.xml under media. An empty
 * list gives an empty string.
 */
namespace Surpass.Export.Spreadsheet;

public class SourceMaterialFormatter : ISourceMaterialFormatter
{
    private readonly IMediaMetadataStorage _mediaMetadataStorage;

    public SourceMaterialFormatter(IMediaMetadataStorage mediaMetadataStorage)
    {
        _mediaMetadataStorage = mediaMetadataStorage;
    }

    public string Format(IEnumerable<Media> medias)
    {
        List<string> filenames = new();
        foreach (Media media in medias)
        {
            _mediaMetadataStorage.SetData(media.Id, media.Metadata);

            string fileExtension = media.Metadata.FileExtension;
            filenames.Add(StringCreator.CreateMediaPath(media.Id, fileExtension));
        }

        return StringCreator.CreateArrayWithSeparator(filenames);
    }
}
