/*
 * Restricts the image thumbnail generator to jpg and jpeg sources.
 */
namespace Surpass.ItemPorting.Packaging;

public class JpgThumbnailGenerator : MultiformatImageThumbnailGenerator
{
    public JpgThumbnailGenerator() : base(new[] { "jpg", "jpeg" }) { }
}
