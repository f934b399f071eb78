/*
 * Selects a thumbnail generator from a source extension and a thumbnail extension.
 */
namespace Surpass.Export.Packaging;

public interface IThumbnailGeneratorResolver {
    IThumbnailGenerator GetThumbnailGenerator(string fileExtension, string thumbnailExtension);
}
