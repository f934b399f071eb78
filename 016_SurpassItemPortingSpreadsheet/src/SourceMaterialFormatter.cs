/*
 * Stores each source-material media's metadata by id and returns the media paths joined by "|";
 * ids 5 as pdf and 7 as urls give paths for "5.pdf" and "7.xml" under the media folder.
 */
using System.Collections.Generic;

namespace Surpass.ItemPorting.Spreadsheet;

public class SourceMaterialFormatter : ISourceMaterialFormatter
{
	private readonly IMediaMetadataStorage _mediaMetadataStorage;

	public SourceMaterialFormatter(IMediaMetadataStorage mediaMetadataStorage)
	{
		_mediaMetadataStorage = mediaMetadataStorage;
	}

	public string Format(IEnumerable<Media> medias)
	{
		List<string> result = new();
		foreach (Media media in medias)
		{
			_mediaMetadataStorage.SetData(media.Id, media.Metadata);

			var extension = media.Metadata.FileExtension;

			result.Add(StringCreator.CreateMediaPath(media.Id, extension));
		}

		return StringCreator.CreateArrayWithSeparator(result);
	}
}
