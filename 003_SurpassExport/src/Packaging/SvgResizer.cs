/*
 * Resizes an SVG by rewriting the width and height attributes of its first svg element to the size
 * given by the scaling. The current size comes from those attributes, and each missing one is
 * filled from the last two viewBox numbers. If neither source gives both values, or the scaling
 * declines, nothing changes. When there is no viewBox, one is added from the original size so the
 * drawing follows the new dimensions.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Surpass.Export.Packaging;

/// <summary>
/// Resizes the '.svg' files.
/// If the file extension is not suppoted, the <see cref="InvalidOperationException"/> exception will be thrown.
/// </summary>
public class SvgResizer : IFileResizer
{
	private const string _allowableExtension = "svg";
	private const string _viewBoxName = "viewBox";
	private const string _widthName = "width";
	private const string _heightName = "height";

	/// <inheritdoc /> 
	public async Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default)
	{
		var extension = FileUtility.NormalizeExtension(source.FileExtension);

		if (extension != _allowableExtension)
		{
			throw new InvalidOperationException($"Source file extension '{extension}' is not allowed");
		}

		cancellationToken.ThrowIfCancellationRequested();

		var svg = await XmlHelper.LoadXmlAsync(source.FileContent).ConfigureAwait(false);

		return TryResize(svg, scaling) ? FileResizeResult.Resized(ToStream(svg)) : FileResizeResult.NotResized();
	}

	private static Exception InvalidSvgException() => new InvalidOperationException("Invalid .svg file");

	private static bool TryResize(XmlDocument svg, IMediaFileScaling scaling)
	{
		var svgNode = GetSvgNode(svg);
		var (width, height, viewBoxSize) = GetSvgSize(svgNode);
		// Example: width="300" with no height and viewBox="0 0 300 150" gives width 300 and height
		// 150.
		width ??= viewBoxSize?.Item1;
		height ??= viewBoxSize?.Item2;

		if (!width.HasValue || !height.HasValue || !scaling.TryScale(width.Value, height.Value, out var newWidth, out var newHeight))
		{
			return false;
		}

		// The "0.##" format keeps at most two decimals, so 123.456 is written as "123.46".
		SetAttributeValue(svgNode, _widthName, FormattableString.Invariant($"{newWidth:0.##}"));
		SetAttributeValue(svgNode, _heightName, FormattableString.Invariant($"{newHeight:0.##}"));

		if (!viewBoxSize.HasValue)
		{
			SetAttributeValue(svgNode, _viewBoxName, FormattableString.Invariant($"0 0 {width} {height}"));
		}

		return true;
	}

	private static XmlNode GetSvgNode(XmlDocument svg) =>
		svg.GetElementsByTagName(_allowableExtension).Item(0) ?? throw InvalidSvgException();

	private static (float? width, float? height, (float, float)? viewBoxSize) GetSvgSize(XmlNode svgNode)
	{
		var width = GetNumericAttributeValue(svgNode, _widthName, 1)?.First();
		var height = GetNumericAttributeValue(svgNode, _heightName, 1)?.First();
		var viewBox = GetNumericAttributeValue(svgNode, _viewBoxName, 4);

		// The third and fourth viewBox numbers are its width and height; the first two, its
		// origin, are ignored.
		var viewBoxSize = viewBox == null ? null : ((float, float)?)(viewBox[2], viewBox[3]);

		return (width, height, viewBoxSize);
	}

	private static float[]? GetNumericAttributeValue(XmlNode node, string attributeName, int numberCount)
	{
		// The regex in ParseNumbers picks runs of digits and dots, so "100px" yields [100] and an
		// absent attribute yields an empty array.
		var attributeValue = node.Attributes?.GetNamedItem(attributeName)?.Value ?? string.Empty;
		var values = ParseNumbers(attributeValue);

		if (values.Length == 0)
		{
			return null;
		}

		// An attribute with no numbers is treated as absent, while a wrong count throws. A width
		// of "10 20" or a three-number viewBox makes the file invalid.
		if (values.Length != numberCount)
		{
			throw InvalidSvgException();
		}

		return values;
	}

	/// <summary>
	/// Returs the numbers from string.
	/// </summary>
	/// <param name="str">String in which need to search for numbers.</param>
	/// <returns>An array of numbers.</returns>
	private static float[] ParseNumbers(string str) =>
		Regex.Matches(str.Trim(), @"[\d.]+")
		 .Select(x => float.Parse(x.Value, CultureInfo.InvariantCulture.NumberFormat)).ToArray();

	private static void SetAttributeValue(XmlNode node, string attributeName, string value)
	{
		// XmlAttributeCollection.Append replaces any existing attribute with the same name, so
		// this both adds and overwrites.
		var attribute = node.OwnerDocument!.CreateAttribute(attributeName);
		attribute.Value = value;
		node.Attributes!.Append(attribute);
	}

	private static Stream ToStream(XmlDocument svg)
	{
		var stream = new MemoryStream(Encoding.UTF8.GetBytes(svg.OuterXml));
		stream.Seek(0, SeekOrigin.Begin);

		return stream;
	}
}
