/*
 * Publishes an adaptive test in the SyreRia format. It fetches four item groups (intro,
 * experimental, adaptive and outro) from the Surpass item provider, builds an AdaptiveTest from
 * them, and exports it with the export settings derived from the publish settings. The groups are
 * held in properties between the fetch and export phases, which the base class runs in that order.
 * Each fetch passes an empty not-supported list, so every Id goes to the provider.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia;
using _SyreRia = Surpass.Export.SyreRia;

namespace Surpass.Publisher.Features.Publish._Internals.Qti;

public class QtiAdaptiveTestPublisher : Publisher<QtiAdaptiveTestPublishSettings, _SyreRia.Item>
{
    private readonly ISyreRiaTestExporter _exporter;
    private readonly ISurpassApiItemProvider _itemProvider;

    public QtiAdaptiveTestPublisher(ISyreRiaTestExporter exporter, ISurpassApiItemProvider itemProvider,
                                    IFilePackageArchiver archiver, ILogger<QtiAdaptiveTestPublisher> logger)
        : base(archiver, logger)
    {
        _exporter = exporter;
        _itemProvider = itemProvider;
    }

    /// <summary>
    /// A placeholder item that carries only the reference's Id and SurpassId.
    /// </summary>
    private record _NotSupportedItem : _SyreRia.Item
    {
        public _NotSupportedItem(ItemReference item)
        {
            Id = item.Id;
            PublishId = item.SurpassId;
        }
    }

    private ExportSettings ExportSettings { get; set; } = default!;
    private IEnumerable<_SyreRia.Item> IntroContentItems { get; set; } = [];
    private IEnumerable<_SyreRia.Item> ExpreimentalContentItems { get; set; } = [];
    private IEnumerable<_SyreRia.Item> AdaptiveContentItems { get; set; } = [];
    private IEnumerable<_SyreRia.Item> OutroContentItems { get; set; } = [];

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        // The groups are fetched in sequence, and the progress counter keeps rising across all
        // four: two intro and three experimental items report 1 to 5.
        IntroContentItems = await FetchItemsAsync(Settings.IntroContentItemIds, [], ct).ConfigureAwait(false);
        ExpreimentalContentItems = await FetchItemsAsync(Settings.ExperimentalContentItemIds, [], ct).ConfigureAwait(false);
        AdaptiveContentItems = await FetchItemsAsync(Settings.AdaptiveContentItemIds, [], ct).ConfigureAwait(false);
        OutroContentItems = await FetchItemsAsync(Settings.OutroContentItemIds, [], ct).ConfigureAwait(false);
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        // Export settings are derived only at export time, after fetching, and kept in a property.
        ExportSettings = Settings.ToExportSettings();
        Logger.StartingToExportItemsToSyreRia(ExportSettings);

        // The constructor arguments are positional, so swapping groups here would place items in
        // the wrong section.
        var adaptiveTest = new AdaptiveTest(IntroContentItems, ExpreimentalContentItems, AdaptiveContentItems, OutroContentItems);
        var exportResult = await _exporter.ExportAsync(adaptiveTest, ExportSettings, ct).ConfigureAwait(false);

        Logger.ItemsExported();

        return exportResult;
    }

    protected override _SyreRia.Item CreateNotSupportedItem(ItemReference item) => new _NotSupportedItem(item);

    protected override Task<_SyreRia.Item> GetItemAsync(long id, CancellationToken ct) => _itemProvider.GetItemAsync(id, ct);
}
