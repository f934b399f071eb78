/*
 * Returns the thumbnail generator for a source extension and a thumbnail extension.
 */
namespace Surpass.ItemPorting.Packaging;

public interface
    IThumbnailGeneratorResolver
{
    IThumbnailGenerator GetThumbnailGenerator(string fileExtension, string thumbnailExtension);
}
