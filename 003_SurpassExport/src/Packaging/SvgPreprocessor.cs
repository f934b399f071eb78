/*
 * Rewrites the width and height of the first svg element in pixels. Values with no unit or with px
 * are kept, percentages are removed, and other units are converted through HtmlHelper. A new UTF-8
 * stream of the document is returned only when at least one attribute changed; otherwise the
 * result is not-processed and the input stays as it was.
 */
using System.Text;
using System.Xml;

using Surpass.Export.Html;

namespace Surpass.Export.Packaging;

/// <summary>
/// Replaces the svg size values (width and height) to pixels.
/// </summary>
public class SvgPreprocessor : IFilePreprocessor
{
	private const string _widthName = "width";

	private const string _heightName = "height";

	/// <inheritdoc /> 
	public async Task<FileProcessResult> TryProcessAsync(Stream fileContent, CancellationToken cancellationToken = default)
	{
		cancellationToken.ThrowIfCancellationRequested();

		var svg = await XmlHelper.LoadXmlAsync(fileContent).ConfigureAwait(false);

		return TryProcess(svg) ? FileProcessResult.Processed(ToStream(svg)) :
			FileProcessResult.NotProcessed();
	}

	private static bool TryProcess(XmlDocument svg)
	{
		var svgNode = GetSvgNode(svg);

		// Both calls run before their results are combined, so height is still processed when
		// width has already changed.
		var isWidthProcess = TryProcessAttributeByName(svgNode, _widthName);
		var isHeightProcess = TryProcessAttributeByName(svgNode, _heightName);

		return isWidthProcess || isHeightProcess;
	}

	private static XmlNode GetSvgNode(XmlDocument svg) =>
		svg.GetElementsByTagName("svg").Item(0) ?? throw new InvalidOperationException("Invalid .svg file");

	private static XmlAttribute? GetAttributeByName(XmlNode node, string name) =>
		node.Attributes?[name];

	private static bool TryProcessAttributeByName(XmlNode svgNode, string attrName)
	{
		var attribute = GetAttributeByName(svgNode, attrName);

		if (attribute == null)
		{
			return false;
		}

		// Group 2 of the size pattern is taken as the unit, lowercased so that "PX" matches like
		// "px".
		var sizeUnit = HtmlHelper.GetSizePatternMatch(attribute.Value).Groups[2].Value.ToLowerInvariant();

		if (string.IsNullOrEmpty(sizeUnit) || sizeUnit == "px")
		{
			return false;
		}

		if (sizeUnit == "%")
		{
			// to resize svg to max page size
			svgNode.Attributes!.Remove(attribute);

			return true;
		}

		// If the conversion fails, the attribute keeps its original value and counts as unchanged.
		if (HtmlHelper.TryConvertToPixels(attribute.Value, out var pixels))
		{
			attribute.Value = pixels.ToString();

			return true;
		}

		return false;
	}

	private static Stream ToStream(XmlDocument svg)
	{
		var stream = new MemoryStream(Encoding.UTF8.GetBytes(svg.OuterXml));
		stream.Seek(0, SeekOrigin.Begin);

		return stream;
	}
}
