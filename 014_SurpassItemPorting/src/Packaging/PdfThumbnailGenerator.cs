/*
 * Uses the embedded pdf thumbnail as the thumbnail for pdf sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class PdfThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public PdfThumbnailGenerator() : base(new[] { "pdf" }, EmbeddedResources.PdfThumbnail) { }
}
