/*
 * Spreadsheet publisher for item content. It fills Items from the ids in its settings using the
 * base class fetch, then passes them to the items exporter. It returns the exporter's result and
 * logs around the export.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.Spreadsheet;

namespace Surpass.Publisher.App.UI.PublishWizard.Spreadsheet;

public class SpreadsheetItemsPublisher : Publisher<SpreadsheetItemsPublishSettings>
{
    private readonly ISpreadsheetItemsExporter _exporter;
    /// <summary>
    /// Starts empty, so ExportItemsAsync hands the exporter an empty sequence rather than null if
    /// no fetch has run.
    /// </summary>
    private IEnumerable<Item> Items { get; set; } = [];

    public SpreadsheetItemsPublisher(
        ISpreadsheetItemsExporter exporter,
        ISurpassApiItemProvider itemProvider,
        IFilePackageArchiver archiver,
        ILogger<SpreadsheetItemsPublisher> logger)
        : base(itemProvider, archiver, logger)
    {
        _exporter = exporter;
    }

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        Items = await FetchItemsAsync(Settings.ItemIds, ct).ConfigureAwait(false);
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        Logger.StartingToExportItemsToSpreadsheet();

        var result = await _exporter.ExportAsync(Items, ct).ConfigureAwait(false);

        Logger.ItemsExported();

        return result;
    }
}
