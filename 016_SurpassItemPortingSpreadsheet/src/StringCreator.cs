/*
 * Shared string helpers that build media file names and paths under the "media" folder, img tags,
 * "|"-joined lists and paragraph wrappers.
 */
using System.Collections.Generic;
using System.IO;

namespace Surpass.ItemPorting.Spreadsheet;

public static class StringCreator
{
	private static readonly string prefix = "media";

	public static string CreateFilename(long id, string fileExtension)
	{
		// A "urls" extension is stored as an XML file, so id 7 gives "7.xml"; other extensions
		// pass through.
		var extension = fileExtension == "urls"
			? "xml"
			: fileExtension;
		return $"{id}.{extension}";
	}

	public static string CreateMediaPath(long id, string fileExtension)
	{
		var filename = CreateFilename(id, fileExtension);
		return Path.Combine(path1: prefix, path2: filename);
	}

	public static string CreateImgTag(long id, MediaMetadata mediaMetadata)
	{
		var mediaPath = CreateMediaPath(id, mediaMetadata.FileExtension);
		// The alt text is the metadata name inserted verbatim.
		return $"<img src=\"{mediaPath}\" alt=\"{mediaMetadata.Name}\">";
	}

	public static string CreateArrayWithSeparator<T>(IEnumerable<T> parts)
	{
		return string.Join(separator: "|", values: parts);
	}

	public static string WrapIntoParagraph(string str)
	{
		return $"<p>{str}</p>";
	}
}
