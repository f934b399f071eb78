/*
 * Creates a thumbnail stream from a source using the given settings.
 */
namespace Surpass.Export.Packaging;

public interface IThumbnailGenerator {
    Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings);
}
