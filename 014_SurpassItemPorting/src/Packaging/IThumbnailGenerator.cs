/*
 * Synchronously creates a thumbnail stream from a source using the given settings.
 */
using System.IO;

namespace Surpass.ItemPorting.Packaging;

public interface IThumbnailGenerator
{
    Stream CreateThumbnail(ThumbnailSource source, ThumbnailSettings settings);
}
