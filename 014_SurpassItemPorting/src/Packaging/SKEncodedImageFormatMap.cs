/*
 * Maps a file extension, normalized first, to a SkiaSharp encoder format. Both jpg and jpeg give
 * Jpeg, and both png and gif give Png. Any other extension throws NotSupportedException.
 */
using SkiaSharp;
using Surpass.ItemPorting.Utility;

namespace Surpass.ItemPorting.Packaging;

public static class SKEncodedImageFormatMap
{
    public static SKEncodedImageFormat FromExtension(string extension)
    {
        extension = FileUtility.NormalizeExtension(extension);
        return extension switch
        {
            "jpg" => SKEncodedImageFormat.Jpeg,
            "jpeg" => SKEncodedImageFormat.Jpeg,
            "png" => SKEncodedImageFormat.Png,
            "gif" => SKEncodedImageFormat.Png,
            _ => throw new NotSupportedException($"Codec for {extension} is not supported"),
        };
    }
}
