/*
 * Restricts the image thumbnail generator to png sources.
 */
namespace Surpass.ItemPorting.Packaging;

public class PngThumbnailGenerator : MultiformatImageThumbnailGenerator
{
	public PngThumbnailGenerator() : base(new[] { "png" }) { }
}
