/*
 * Resizes an SVG by rewriting the width and height attributes of its first svg element, without
 * rasterizing. The current size comes from those attributes, falling back to the viewBox's third
 * and fourth numbers. The scaling rule decides the new size, and the document is reserialized as
 * UTF-8.
 */
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;

namespace Surpass.ItemPorting.Packaging;

public class SvgResizer : IFileResizer
{
    private const string _allowableExtension = "svg";
    private const string _viewBoxName = "viewBox";
    private const string _widthName = "width";
    private const string _heightName = "height";
    public async Task<FileResizeResult> TryResizeAsync(ResizeFileSource source, IMediaFileScaling scaling, CancellationToken cancellationToken = default)
    {
        var normalizedExtension = FileUtility.NormalizeExtension(source.FileExtension);
        if (normalizedExtension != _allowableExtension)
        {
            throw new InvalidOperationException($"Source file extension '{normalizedExtension}' is not allowed");
        }

        cancellationToken.ThrowIfCancellationRequested();

        var svg = await XmlHelper.LoadXmlAsync(source.FileContent).ConfigureAwait(false);

        return TryResize(svg, scaling)
            ? FileResizeResult.Resized(ToStream(svg))
            : FileResizeResult.NotResized();
    }

    private static Exception InvalidSvgException()
        => new InvalidOperationException("Invalid .svg file");

    private static bool TryResize(XmlDocument svg, IMediaFileScaling scaling)
    {
        var svgNode = GetSvgNode(svg);
        var (width, height, viewBox) = GetSvgSize(svgNode);
        // For example, with no width or height attributes, viewBox "0 0 200 100" supplies 200 and
        // 100.
        width ??= viewBox?.width;
        height ??= viewBox?.height;

        if (width == null || 
            height == null || 
            !scaling.TryScale(width.Value, height.Value, out var newWidth, out var newHeight))
        {
            return false;
        }

        // At most two decimals are written, in invariant culture, so 133.3333 becomes "133.33".
        SetAttributeValue(svgNode, _widthName, newWidth.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
        SetAttributeValue(svgNode, _heightName, newHeight.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));

        if (viewBox == null)
        {
            // Without a viewBox, the new width and height would crop the drawing. A viewBox
            // spanning the old size makes it scale instead.
            SetAttributeValue(svgNode, _viewBoxName, $"0 0 {width} {height}");
        }

        return true;
    }

    private static XmlNode GetSvgNode(XmlDocument svg)
        => svg.GetElementsByTagName(_allowableExtension).Item(0)
            ?? throw InvalidSvgException();

    private static (float? width, float? height, (float width, float height)? viewBox) GetSvgSize(XmlNode svgNode)
    {
        // Width and height must each hold exactly one number.
        var svgWidth = GetNumericAttributeValue(svgNode, _widthName, 1)?.First();
        var svgHeight = GetNumericAttributeValue(svgNode, _heightName, 1)?.First();
        var viewBox = GetNumericAttributeValue(svgNode, _viewBoxName, 4) is { } vb ? (vb[2], vb[3]) : ((float width, float height)?)null;

        return (svgWidth, svgHeight, viewBox);
    }

    private static float[]? GetNumericAttributeValue(XmlNode node, string attributeName, int numberCount)
    {
        // A missing attribute parses to an empty array and yields null.
        var numbers = ParseNumbers(node.Attributes?.GetNamedItem(attributeName)?.Value ?? string.Empty);

        if (numbers.Length == 0)
        {
            return null;
        }

        // A count other than the expected one throws. For example, viewBox "0 0 100" gives three
        // numbers.
        if (numbers.Length != numberCount)
        {
            throw InvalidSvgException();
        }

        return numbers;
    }

    private static float[] ParseNumbers(string str)
    {
        // Only runs of digits and dots are taken, so units and signs are dropped: "100px" gives
        // 100 and "-5" gives 5.
        return Regex
            .Matches(str.Trim(), @"[\d.]+")
            .Select(x => float.Parse(x.Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat))
            .ToArray();
    }

    private static void SetAttributeValue(XmlNode node, string attributeName, string value)
    {
        var attribute = node.OwnerDocument!.CreateAttribute(attributeName);
        attribute.Value = value;
        // XmlAttributeCollection.Append removes any existing attribute of the same name, so this
        // overwrites the attribute.
        node.Attributes!.Append(attribute);
    }

    private static Stream ToStream(XmlDocument svg)
    {
        var data = Encoding.UTF8.GetBytes(svg.OuterXml);
        var output = new MemoryStream(data);
        output.Seek(0, SeekOrigin.Begin);
        return output;
    }
}
