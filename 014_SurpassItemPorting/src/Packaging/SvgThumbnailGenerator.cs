/*
 * Makes an svg thumbnail from an svg source. After the extension check, it asks SvgResizer for a
 * copy scaled to the requested width. It loads that content as XML, or the original stream when no
 * content comes back. It then inserts a full-size rect as the root's first child to paint a fixed
 * background. Finally it writes the document as UTF-8 bytes to a new stream. The public method
 * blocks on the async helper's Result.
 */
using Surpass.ItemPorting.Utility;
using System.Text;
using System.Xml;

namespace Surpass.ItemPorting.Packaging;

public class SvgThumbnailGenerator : IThumbnailGenerator
{
    private const string _fileFormat = "svg";
    private static readonly string _backgroundColor = "rgb(184, 207, 229)";
    private readonly SvgResizer _resizer;

    public SvgThumbnailGenerator()
    {
        _resizer = new SvgResizer();
    }

    public Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
    {
        var sourceFileExtension = FileUtility.NormalizeExtension(source.FileExtension);
        if (sourceFileExtension != _fileFormat)
            throw new InvalidOperationException($"Source file extenstion '{sourceFileExtension}' is not allowed");

        return ToStream(CreateThumbnail(source.FileContent, settings).Result);
    }

    #region private

    private async Task<XmlDocument> CreateThumbnail(Stream source, ThumbnailSettings settings)
    {
        // ThumbnailScaling throws for a width of zero or less before any resizing starts.
        var scaling = new ThumbnailScaling(settings.Width);
        var resizedFileResult = await _resizer.TryResizeAsync(new ResizeFileSource(source, _fileFormat),
                                                            scaling).ConfigureAwait(false);
        var svg = await XmlHelper.LoadXmlAsync(resizedFileResult.FileContent ?? source).ConfigureAwait(false);

        FillBackground(svg);

        return svg;
    }

    private static void FillBackground(XmlDocument svg)
    {
        XmlElement backgroundElement = svg.CreateElement("rect", "http://www.w3.org/2000/svg");
        backgroundElement.SetAttribute("width", "100%");
        backgroundElement.SetAttribute("height", "100%");
        backgroundElement.SetAttribute("fill", _backgroundColor);
        XmlElement? svgRoot = svg.DocumentElement;
        if (svgRoot is not null)
            svgRoot.InsertBefore(backgroundElement, svgRoot.FirstChild!);
    }

    private static Stream ToStream(XmlDocument svg)
    {
        var stream = new MemoryStream(Encoding.UTF8.GetBytes(svg.OuterXml));
        stream.Seek(0, SeekOrigin.Begin);
        return stream;
    }

    #endregion
}
