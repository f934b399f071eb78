/*
 * Resizes an image with SkiaSharp when a scaling rule asks for it and re-encodes it in the format
 * mapped from a destination extension. The whole input is buffered in memory and decoded, and the
 * rule returns the target size. The bitmap is then scaled and drawn onto a surface cleared with
 * Background, and the snapshot is encoded at quality 100 into a rewound MemoryStream.
 */
using SkiaSharp;

namespace Surpass.Export.Packaging;

public static class SKEncodedImageFormatMap
{
    public static SKEncodedImageFormat FromExtension(string extension)
    {
        extension = FileUtility.NormalizeExtension(extension);
        // Only the JPEG and PNG encoders are used: gif maps to PNG, so a gif destination receives
        // PNG-encoded data, and every other extension throws NotSupportedException.
        return extension switch
        {
            "jpg" or "jpeg" => SKEncodedImageFormat.Jpeg,
            "png" or "gif" => SKEncodedImageFormat.Png,
            _ => throw new NotSupportedException($"Codec for {extension} is not supported")
        };
    }
}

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
        // A false result from the rule means no resize, so the out stream is null and nothing is
        // encoded.
        if (!_scalingRule.Invoke(sourceBitmap.Width, sourceBitmap.Height, out float targetWidth, out float targetHeight))
        {
            resizedImageStream = null;
            return false;
        }

        // The float targets are truncated, not rounded, so a width of 640.8 becomes 640.
        var imageInfo = new SKImageInfo((int)targetWidth, (int)targetHeight);
        using SKImage resizedImage = Resize(sourceBitmap, imageInfo);
        using SKData data = resizedImage.Encode(SKEncodedImageFormatMap.FromExtension(_destinationExtension), 100);
        resizedImageStream = new MemoryStream();
        data.SaveTo(resizedImageStream);
        resizedImageStream.Seek(0, SeekOrigin.Begin);
        return true;
    }

    private SKImage Resize(SKBitmap sourceBitmap, SKImageInfo imageInfo)
    {
        // https://stackoverflow.com/questions/45072606
        using SKBitmap resizedBitmap = sourceBitmap.Resize(imageInfo, SKFilterQuality.High);
        var paint = new SKPaint
        {
            IsAntialias = true,
            FilterQuality = SKFilterQuality.High
        };
        using SKSurface imageSurface = SKSurface.Create(imageInfo);
        using SKCanvas imageCanvas = imageSurface.Canvas;
        // Clearing first makes transparent parts of the resized bitmap show Background; the
        // default SKColor.Empty leaves them transparent.
        imageCanvas.Clear(Background);
        imageCanvas.DrawBitmap(resizedBitmap, imageInfo.Rect, paint);
        return imageSurface.Snapshot();
    }

    private static MemoryStream WrapInMemoryStream(Stream sourceStream)
    {
        var imageStream = new MemoryStream();
        sourceStream.CopyTo(imageStream);
        imageStream.Seek(0, SeekOrigin.Begin);
        return imageStream;
    }
}
