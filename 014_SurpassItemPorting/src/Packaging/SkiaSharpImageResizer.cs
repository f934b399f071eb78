/*
 * Resizes an image stream to a size chosen by a rule the caller supplies and re-encodes it in the
 * format of a given extension. TryResize copies the input into memory, decodes it and asks the
 * rule for the new size. Resize then scales the bitmap and draws it onto a fresh surface cleared
 * to Background. Finally the snapshot is encoded at quality 100.
 */
using SkiaSharp;

namespace Surpass.ItemPorting.Packaging;

public class SkiaSharpImageResizer
{
    private readonly TryResizeRule _scalingRule;
    private readonly string _destinationExtension;

    public SKColor Background { get; set; } = SKColor.Empty;

    public SkiaSharpImageResizer(TryResizeRule scalingRule, string destinationExtension)
    {
        _scalingRule = scalingRule;
        _destinationExtension = destinationExtension;
    }

    public bool TryResize(Stream image, out Stream? resizedImageStream)
    {
        using var sourceBitmap = SKBitmap.Decode(WrapInMemoryStream(image));
        // If the rule declines, no output is made and the result is false.
        if (!_scalingRule(sourceBitmap.Width, sourceBitmap.Height, out var newWidth, out var newHeight))
        {
            resizedImageStream = null;
            return false;
        }

        // The float sizes are truncated, so 100.7 becomes 100.
        var imageInfo = new SKImageInfo((int)newWidth, (int)newHeight);

        using var resizedImage = Resize(sourceBitmap, imageInfo);
        using var data = resizedImage.Encode(SKEncodedImageFormatMap.FromExtension(_destinationExtension), 100);
        resizedImageStream = new MemoryStream();
        data.SaveTo(resizedImageStream);
        // Rewinding lets the caller read the encoded bytes from the start.
        resizedImageStream.Seek(0, SeekOrigin.Begin);
        return true;
    }

    private SKImage Resize(SKBitmap sourceBitmap, SKImageInfo imageInfo)
    {
        using var resizedSKBitmap = sourceBitmap.Resize(imageInfo, SKFilterQuality.High);

        var paint = new SKPaint()
        {
            IsAntialias = true,
            FilterQuality = SKFilterQuality.High
        };

        // draw the newly resized bitmap onto a new canvas surface
        // with specified background color
        using var surface = SKSurface.Create(imageInfo);
        using var canvas = surface.Canvas;
        // Clearing first makes transparent areas show Background, which defaults to SKColor.Empty.
        canvas.Clear(Background);
        canvas.DrawBitmap(resizedSKBitmap, imageInfo.Rect, paint);

        return surface.Snapshot();
    }

    private static MemoryStream WrapInMemoryStream(Stream sourceStream)
    {
        var memoryStream = new MemoryStream();
        sourceStream.CopyTo(memoryStream);
        memoryStream.Seek(0, SeekOrigin.Begin);
        return memoryStream;
    }

}
