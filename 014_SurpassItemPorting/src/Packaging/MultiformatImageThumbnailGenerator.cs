/*
 * Turns a jpg, jpeg, png or gif source, or a narrower list given by a subclass, into a jpg
 * thumbnail of the requested width. After the extension check, it builds a SkiaSharp resizer with
 * two settings: its rule keeps the aspect ratio, and it fills a fixed background color. It then
 * returns the stream the resizer writes.
 */
using SkiaSharp;
using Surpass.ItemPorting.Utility;

namespace Surpass.ItemPorting.Packaging;

public class MultiformatImageThumbnailGenerator : IThumbnailGenerator
{
    private static readonly SKColor _backgroundColor = new(0xB8, 0xCF, 0xE5);
    private readonly string[] _allowableExtensions = ["jpg", "jpeg", "png", "gif"];

    public MultiformatImageThumbnailGenerator() { }

    public MultiformatImageThumbnailGenerator(string[] allowableExtensions)
    {
        _allowableExtensions = allowableExtensions;
    }

    public virtual Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings)
    {
        var sourceExtension = FileUtility.NormalizeExtension(source.FileExtension);
        if (!_allowableExtensions.Contains(sourceExtension))
            throw new InvalidOperationException($"Source file extenstion '{sourceExtension}' is not allowed");

        new SkiaSharpImageResizer((int origW, int origH, out float newW, out float newH) =>
        {
            newW = settings.Width;

            // Calculating height saving ratio
            newH = newW * origH / origW;
            return true;  // Return true to enable rule to allow resizing after all tuning
        }, "jpg")
        {
            Background = _backgroundColor
        }.TryResize(source.FileContent, out var thumbnailFileStream);

        // The rule always returns true, so TryResize always reaches its encoding step and sets
        // this stream.
        return thumbnailFileStream;
    }
}
