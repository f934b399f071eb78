/*
 * Thumbnail generators that each accept only certain file extensions and throw
 * InvalidOperationException for any other. Raster formats are resized by
 * MultiformatImageThumbnailGenerator into a jpg of the requested width over a fixed background
 * colour. Pdf, spreadsheet, audio and mp4 sources are swapped for an embedded placeholder image
 * that goes through that same raster path. SVG input stays vector: SvgResizer rescales it, and a
 * full-size background rectangle with the same colour is added. The concrete subclasses only fix
 * the allowed extensions and, where used, the placeholder resource.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Surpass.Export.Resources;

namespace Surpass.Export.Packaging
{
    /// <summary>
    /// Thumbnail generator for media types supported out of the box, e.g. pdf, mp3, xlsx, etc
    /// </summary>
    public class EmbeddedThumbnailGenerator : MultiformatImageThumbnailGenerator
    {
        /// <summary>
        /// Extensions of the real source file that this generator accepts; the placeholder itself
        /// is then checked by the base class against its default raster list.
        /// </summary>
        private readonly string[] _allowableExtensions;
        private readonly Resources.EmbeddedResource _thumbnailResource;

        public EmbeddedThumbnailGenerator(string[] allowableExtensions, Resources.EmbeddedResource thumbnailResource)
        {
            _allowableExtensions = allowableExtensions;
            _thumbnailResource = thumbnailResource;
        }

        public override Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
        {
            string extension = FileUtility.NormalizeExtension(source.FileExtension);
            if (!_allowableExtensions.Contains(extension))
            {
                throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
            }
            // The source content is never read: a new ThumbnailSource built from the embedded
            // resource and its extension goes through the base raster path, so every mp3 and every
            // wav gets the same audio placeholder at the requested width.
            return base.CreateThumbnail(new ThumbnailSource(_thumbnailResource.GetContent(), _thumbnailResource.Extension), settings);
        }
    }

    public class GifThumbnailGenerator : MultiformatImageThumbnailGenerator
    {
        public GifThumbnailGenerator() : base(new [] { "gif" })
        {
        }
    }

    public class JpgThumbnailGenerator : MultiformatImageThumbnailGenerator
    {
        public JpgThumbnailGenerator() : base(new[] { "jpg", "jpeg" })
        {
        }
    }

    public class Mp3ThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public Mp3ThumbnailGenerator() : base(new[] { "mp3" }, EmbeddedResources.AudioThumbnail)
        {
        }
    }

    public class Mp4ThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public Mp4ThumbnailGenerator() : base(new[] { "mp4" }, EmbeddedResources.VideoThumbnail)
        {
        }
    }

    /// <summary>
    /// Thumbnail generator for allowable extensions
    /// </summary>
    public class MultiformatImageThumbnailGenerator : IThumbnailGenerator
    {
        /// <summary>
        /// By default only raster images can be used to generate a thumbnail
        /// </summary>
        private readonly string[] _allowableExtensions = new[] { "jpg", "jpeg", "png", "gif" };
        /// <summary>
        /// Background handed to the raster resizer; SvgThumbnailGenerator uses the same RGB value
        /// as its SVG background string.
        /// </summary>
        private static readonly SkiaSharp.SKColor _backgroundColor = new SkiaSharp.SKColor(184, 207, 229);
        public MultiformatImageThumbnailGenerator()
        {}

        /// <summary>
        /// Replaces the default raster list; subclasses pass narrower lists, e.g.
        /// PngThumbnailGenerator accepts only "png".
        /// </summary>
        public MultiformatImageThumbnailGenerator(string[] allowableExtensions)
        {
            _allowableExtensions = allowableExtensions;
        }

        public virtual Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
        {
            string extension = FileUtility.NormalizeExtension(source.FileExtension);
            if (!_allowableExtensions.Contains(extension))
            {
                throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
            }
            // The size callback fixes the width to settings.Width and keeps the aspect ratio: an
            // 800x600 source with Width 200 gives 200 by 200*600/800 = 150. It always returns
            // true, and the output format is "jpg".
            SkiaSharpImageResizer resizer = new SkiaSharpImageResizer(
                (int width, int height, out float newWidth, out float newHeight) =>
                {
                    newWidth = settings.Width;
                    newHeight = newWidth * height / width;
                    return true;
                },
                "jpg")
            {
                Background = _backgroundColor
            };
            resizer.TryResize(source.FileContent, out Stream resizedContent);

            return resizedContent;
        }
    }

    public class PdfThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public PdfThumbnailGenerator() : base(new[] { "pdf" }, EmbeddedResources.PdfThumbnail)
        {
        }
    }

    public class PngThumbnailGenerator : MultiformatImageThumbnailGenerator
    {
        public PngThumbnailGenerator() : base(new[] {"png"})
        {
        }
    }

    public class SvgThumbnailGenerator : IThumbnailGenerator
    {
        /// <summary>
        /// Only "svg" is accepted, checked by exact comparison with the normalized extension.
        /// </summary>
        private const string _fileFormat = "svg";
        private static readonly string _backgroundColor = "rgb(184, 207, 229)";
        private readonly SvgResizer _resizer;

        public SvgThumbnailGenerator()
        {
            _resizer = new SvgResizer();
        }

        public Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
        {
            string extension = FileUtility.NormalizeExtension(source.FileExtension);
            if (extension != _fileFormat)
            {
                throw new InvalidOperationException($"Source file extenstion '{extension}' is not allowed");
            }
            // Blocks on the async helper with .Result because this interface method is
            // synchronous; the ConfigureAwait(false) calls inside the helper let its continuations
            // run without the blocked caller's synchronization context.
            return ToStream(CreateThumbnail(source.FileContent, settings).Result);
        }

        private async Task<XmlDocument> CreateThumbnail(Stream source, ThumbnailSettings settings)
        {
            ThumbnailScaling scaling = new ThumbnailScaling(settings.Width);
            FileResizeResult resizeResult = await _resizer
                .TryResizeAsync(new ResizeFileSource(source, _fileFormat), scaling, CancellationToken.None)
                .ConfigureAwait(false);
            // When the resizer returns no content, the original stream is parsed instead, so the
            // thumbnail is the unscaled SVG with the background still added.
            XmlDocument svg = await XmlHelper.LoadXmlAsync(resizeResult.FileContent ?? source).ConfigureAwait(false);
            FillBackground(svg);
            return svg;
        }

        private static void FillBackground(XmlDocument svg)
        {
            // Created in the SVG namespace so it is treated as an SVG element, with 100% width and
            // height covering the whole viewport.
            XmlElement background = svg.CreateElement("rect", "http://www.w3.org/2000/svg");
            background.SetAttribute("width", "100%");
            background.SetAttribute("height", "100%");
            background.SetAttribute("fill", _backgroundColor);
            XmlElement root = svg.DocumentElement;
            if (root != null)
            {
                // As the first child it is painted first, behind all other content, since SVG
                // draws in document order; a document with no root element is returned without a
                // background.
                root.InsertBefore(background, root.FirstChild);
            }
        }

        private static Stream ToStream(XmlDocument svg)
        {
            // Serializes the whole document as UTF-8 bytes into a MemoryStream positioned at the
            // start, ready for the caller to read.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(svg.OuterXml));
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }

    public class WavThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public WavThumbnailGenerator() : base(new[] { "wav" }, EmbeddedResources.AudioThumbnail)
        {
        }
    }

    public class XlsThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public XlsThumbnailGenerator() : base(new [] { "xls" }, EmbeddedResources.SpreadsheetThumbnail)
        {
        }
    }

    public class XlsxThumbnailGenerator : EmbeddedThumbnailGenerator
    {
        public XlsxThumbnailGenerator() : base(new[] { "xlsx" }, EmbeddedResources.SpreadsheetThumbnail)
        {
        }
    }
}
