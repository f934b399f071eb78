/*
 * Builds one HTML string from multimedia components, appending a paragraph per component. Each
 * component contributes only its first present part, in the order text, media, MathML; text first
 * has its embedded images normalized under the "media" prefix.
 */
using System.Text;

namespace Surpass.ItemPorting.Spreadsheet;

public class MultimediaComponentFormatter : IMultimediaComponentFormatter
{
	private readonly INotEmbeddedMediaFormatter _notEmbeddedMediaFormatter;
	private readonly IEmbeddedMediaNormalizer _embeddedMediaNormalizer;

	public MultimediaComponentFormatter(
		INotEmbeddedMediaFormatter notEmbeddedMediaFormatter,
		IEmbeddedMediaNormalizer embeddedMediaNormalizer)
	{
		_notEmbeddedMediaFormatter = notEmbeddedMediaFormatter;
		_embeddedMediaNormalizer = embeddedMediaNormalizer;
	}

	public string Format(params MultimediaComponent[] media)
	{
		var result = new StringBuilder();

		foreach (MultimediaComponent component in media)
		{
			if (!string.IsNullOrEmpty(component.Text))
			{
				string str = _embeddedMediaNormalizer.NormalizeAndSaveEmbeddedMedia(
					content: component.Text,
					prefix: "media");
				WrapIntoParagraph(result, str);
			}
			else if (component.Media is not null)
			{
				string? str = _notEmbeddedMediaFormatter.Format(media: component.Media);
				// A media formatter result that is null or whitespace adds nothing.
				if (!string.IsNullOrWhiteSpace(str))
				{
					result.Append(value: StringCreator.WrapIntoParagraph(str));
				}
			}
			else if (!string.IsNullOrEmpty(component.MathMl))
			{
				WrapIntoParagraph(result, component.MathMl);
			}
		}

		return result.ToString();
	}

	private static void WrapIntoParagraph(StringBuilder result, string str)
	{
		// Content already starting with <p> and ending with </p>, such as "<p>a</p><p>b</p>", is
		// appended unwrapped to avoid nesting.
		if (str.StartsWith("<p>") && str.EndsWith("</p>"))
		{
			result.Append(value: str);
			return;
		}
		result.Append(value: StringCreator.WrapIntoParagraph(str));
	}
}
