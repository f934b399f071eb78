/*
 * Rewrites img tags in an HTML fragment so embedded media point at files under a prefix folder
 * named by media id, and records each such file's extension and display name in the shared
 * metadata storage. Images whose id marks them as Nuxeo embedded images are dropped from the
 * output.
 */
using HtmlAgilityPack;
using Surpass.ItemPorting.Core.DataSpecificWriteAdapters.MediaMetadataWrite;
using System.IO;

namespace Surpass.ItemPorting.Spreadsheet;

public class EmbeddedMediaNormalizer : IEmbeddedMediaNormalizer
{
	private readonly IMediaMetadataStorage _mediaMetadataStorage;

	public EmbeddedMediaNormalizer(IMediaMetadataStorage mediaMetadataStorage)
	{
		_mediaMetadataStorage = mediaMetadataStorage;
	}

	public string NormalizeAndSaveEmbeddedMedia(string content, string prefix = "media")
	{
		var htmlDocument = new HtmlDocument();

		htmlDocument.LoadHtml(content);

		HtmlNodeCollection? htmlElements = htmlDocument.DocumentNode.SelectNodes("//img");

		// With no img tags the input string is returned as is, not re-serialized.
		if (htmlElements is null)
		{
			return content;
		}

		foreach (HtmlNode? element in htmlElements)
		{
			// Checked before the id parse because a Nuxeo id also contains "-embedded".
			if (IsNuxeoEmbeddedImage(element))
			{
				element.Remove();
				continue;
			}

			var embeddedMediaId = GetEmbeddedMediaId(element);

			string? source = GetAttribute(element, attributeName: "src");

			string? alt = GetAttribute(element, attributeName: "alt");

			if (embeddedMediaId.HasValue && source is not null)
			{
				// For a src of "files/pic.png" and id 42 this gives "png", and the new src becomes
				// "media/42.png" with forward slashes on any platform.
				string extension = Path.GetExtension(source).Replace(
					oldValue: ".",
					newValue: string.Empty);

				element.SetAttributeValue(
					name: "src",
					value: Path.Combine(
						path1: prefix,
						path2: $"{embeddedMediaId}.{extension}").Replace(oldChar: '\\', newChar: '/'));

				var mediaMetadata = new MediaMetadata
				{
					FileExtension = extension,
					Name = alt ?? embeddedMediaId.Value.ToString()
				};

				_mediaMetadataStorage.SetData(embeddedMediaId.Value, mediaMetadata);
			}
		}

		string result = htmlDocument.DocumentNode.InnerHtml;

		return result;
	}

	internal static bool IsNuxeoEmbeddedImage(HtmlNode node)
	{
		var id = GetAttribute(node, attributeName: "id");
		return id is not null && id.Contains(value: "-embeddedImageMediaId-nuxeo");
	}

	internal static long? GetEmbeddedMediaId(HtmlNode node)
	{
		var id = GetAttribute(node, attributeName: "id");

		if (id is null || !id.Contains("-embedded"))
		{
			return null;
		}

		// An id such as "42-embeddedImage" yields 42; a non-numeric prefix makes long.Parse throw.
		var intAsString = id[..id.IndexOf("-")];
		return long.Parse(intAsString);
	}

	internal static string? GetAttribute(HtmlNode node, string attributeName)
	{
		var str = node.GetAttributeValue(name: attributeName, defaultValue: "default");
		return str == "default"
			? null
			: str;
	}
}
