/*
 * Records a non-embedded media item's metadata under its id in the shared storage and returns an
 * img tag pointing at its media path.
 */
namespace Surpass.ItemPorting.Spreadsheet;

public class NotEmbeddedMediaFormatter : INotEmbeddedMediaFormatter
{
	private readonly IMediaMetadataStorage _mediaMetadataStorage;

	public NotEmbeddedMediaFormatter(IMediaMetadataStorage mediaMetadataStorage)
	{
		_mediaMetadataStorage = mediaMetadataStorage;
	}

	public string Format(Media media)
	{
		_mediaMetadataStorage.SetData(media.Id, media.Metadata);

		return StringCreator.CreateImgTag(media.Id, media.Metadata);
	}
}
