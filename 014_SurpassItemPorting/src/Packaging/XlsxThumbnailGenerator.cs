/*
 * Uses the embedded spreadsheet thumbnail as the thumbnail for xlsx sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class XlsxThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public XlsxThumbnailGenerator() : base(new[] { "xlsx" }, EmbeddedResources.SpreadsheetThumbnail) { }
}
