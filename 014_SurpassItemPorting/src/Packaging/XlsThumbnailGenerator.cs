/*
 * Uses the embedded spreadsheet thumbnail as the thumbnail for xls sources.
 */
using Surpass.ItemPorting.Resources;

namespace Surpass.ItemPorting.Packaging;

public class XlsThumbnailGenerator : EmbeddedThumbnailGenerator
{
    public XlsThumbnailGenerator() : base(new[] { "xls" }, EmbeddedResources.SpreadsheetThumbnail) { }
}
