/*
 * Uses the embedded audio thumbnail as the thumbnail for mp3 sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class Mp3ThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public Mp3ThumbnailGenerator() : base(new[] { "mp3" }, EmbeddedResources.AudioThumbnail) { }
}
