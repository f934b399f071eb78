/*
 * Restricts the image thumbnail generator to gif sources; the output is still jpg.
 */
namespace Surpass.ItemPorting.Packaging;

public class GifThumbnailGenerator : MultiformatImageThumbnailGenerator
{
    public GifThumbnailGenerator() : base(new[] { "gif" }) { }
}
