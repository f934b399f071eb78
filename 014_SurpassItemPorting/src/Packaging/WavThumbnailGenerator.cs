/*
 * Uses the embedded audio thumbnail as the thumbnail for wav sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class WavThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public WavThumbnailGenerator() : base(new[] { "wav" }, EmbeddedResources.AudioThumbnail) { }
}
