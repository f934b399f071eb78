/*
 * Publishes items as a spreadsheet export. It fetches every Id in the settings from the Surpass
 * item provider, with no item treated as not supported. It then exports the items synchronously
 * and wraps the result in a completed task so it fits the base class pipeline.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export;
using Surpass.Export.Packaging;
using Surpass.Export.Spreadsheet;
using _Spreadsheet = Surpass.Export.Spreadsheet;

namespace Surpass.Publisher.Features.Publish._Internals.Spreadsheet;

public class SpreadsheetPublisher : Publisher<SpreadsheetPublishSettings, _Spreadsheet.Item>
{
    private readonly ISpreadsheetExporter _exporter;
    private readonly ISurpassApiItemProvider _itemProvider;

    public SpreadsheetPublisher(ISpreadsheetExporter exporter, ISurpassApiItemProvider itemProvider,
                                     IFilePackageArchiver archiver, ILogger<SpreadsheetPublisher> logger)
        : base(archiver, logger)
    {
        _exporter = exporter;
        _itemProvider = itemProvider;
    }

    /// <summary>
    /// A placeholder spreadsheet item that carries only the reference's Id and SurpassId.
    /// </summary>
    private record _NotSupportedItem : _Spreadsheet.Item
    {
        public _NotSupportedItem(ItemReference item)
        {
            Id = item.Id;
            PublishId = item.SurpassId;
        }
    }

    private ExportSettings ExportSettings { get; set; } = default!;
    private IEnumerable<_Spreadsheet.Item> Items { get; set; } = [];

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        // Items keep the order of Settings.ItemIds, and an Id listed twice is fetched twice.
        Items = await FetchItemsAsync(Settings.ItemIds, [], ct).ConfigureAwait(false);
    }

    protected override Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        ExportSettings = Settings.ToExportSettings();
        Logger.StartingToExportToSpreadsheet();

        // The export is synchronous and blocks the calling thread until done. Task.FromResult then
        // adapts the result to the async signature.
        var exportResult = _exporter.Export(Items, ExportSettings, ct);

        Logger.ItemsExported();

        return Task.FromResult(exportResult);
    }

    protected override _Spreadsheet.Item CreateNotSupportedItem(ItemReference item) => new _NotSupportedItem(item);

    protected override Task<_Spreadsheet.Item> GetItemAsync(long id, CancellationToken ct) => _itemProvider.GetItemAsync(id, ct);
}
