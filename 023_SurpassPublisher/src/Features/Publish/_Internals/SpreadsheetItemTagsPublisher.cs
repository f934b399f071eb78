/*
 * Loads the items named by the publish settings and passes them to a spreadsheet exporter for item
 * tags, returning that exporter's result. The fetch override stores the loaded items in a private
 * property that the export override then reads, so fetching must finish first for the export to
 * see any items.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.Spreadsheet;

namespace Surpass.Publisher.Features.Publish._Internals;

public class
    SpreadsheetItemTagsPublisher(
        ISpreadsheetItemTagsExporter exporter,
        ISurpassApiItemProvider itemProvider,
        IFilePackageArchiver archiver,
        ILogger<SpreadsheetItemTagsPublisher> logger)
    : Publisher<SpreadsheetItemTagsPublishSettings>(itemProvider, archiver, logger)
{
    private readonly ISpreadsheetItemTagsExporter _exporter = exporter;
    /// <summary>
    /// Starts as an empty array, so an export run before any fetch passes zero items rather than
    /// null.
    /// </summary>
    private IEnumerable<Item> Items { get; set; } = Array.Empty<Item>();

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        var items = await FetchItemsAsync(Settings.ItemIds, ct)
            .ConfigureAwait(false);

        Items = items;
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        Logger.StartingToExportItemTagsToSpreadsheet();
        // The exporter's result is returned unchanged as this publisher's summary.
        var summary = await _exporter.ExportAsync(Items, ct).ConfigureAwait(false);

        Logger.ItemsExported();
        return summary;
    }
}
