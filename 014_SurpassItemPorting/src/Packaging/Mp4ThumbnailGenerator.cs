/*
 * Uses the embedded video thumbnail as the thumbnail for mp4 sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class Mp4ThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public Mp4ThumbnailGenerator() : base(new[] { "mp4" }, EmbeddedResources.VideoThumbnail) { }
}
