/*
 * Publishes an adaptive test to the QTI format through the SyreRia test exporter. The fetch step
 * loads four separate item lists one after another through the base fetch loop: intro,
 * experimental, adaptive and outro. The export step joins those lists, in the same order, into an
 * AdaptiveTest and exports it with settings mapped from the publish settings. No item types are
 * filtered here, so every listed id is requested from the item provider.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia;

namespace Surpass.Publisher.Features.Publish._Internals;

/// <inheritdoc />
public class QtiAdaptiveTestPublisher : Publisher<QtiAdaptiveTestPublishSettings, Item>
{
    /// <inheritdoc />
    public QtiAdaptiveTestPublisher(ISyreRiaTestExporter exporter, ISurpassApiItemProvider itemProvider, IFilePackageArchiver archiver, ILogger<QtiAdaptiveTestPublisher> logger) : base(archiver, logger)
    {
        _exporter     = exporter;
        _itemProvider = itemProvider;
    }

    private System.Collections.Generic.IEnumerable<Item> AdaptiveContentItems    { get; set; } = System.Array.Empty<Item>();
    private System.Collections.Generic.IEnumerable<Item> ExpreimentalContentItems { get; set; } = System.Array.Empty<Item>();
    private System.Collections.Generic.IEnumerable<Item> IntroContentItems       { get; set; } = System.Array.Empty<Item>();
    private System.Collections.Generic.IEnumerable<Item> OutroContentItems       { get; set; } = System.Array.Empty<Item>();

    /// <inheritdoc />
    protected override async System.Threading.Tasks.Task FetchItemsAsync(System.Threading.CancellationToken ct)
    {
        // An empty unsupported list means the base loop fetches every id. The four calls run in
        // sequence, so progress reports and cancellation checks follow this order.
        IntroContentItems = await FetchItemsAsync(Settings.IntroContentItemIds,       System.Array.Empty<ItemReference>(), ct).ConfigureAwait(false);
        ExpreimentalContentItems = await FetchItemsAsync(Settings.ExperimentalContentItemIds, System.Array.Empty<ItemReference>(), ct).ConfigureAwait(false);
        AdaptiveContentItems = await FetchItemsAsync(Settings.AdaptiveContentItemIds,        System.Array.Empty<ItemReference>(), ct).ConfigureAwait(false);
        OutroContentItems = await FetchItemsAsync(Settings.OutroContentItemIds,         System.Array.Empty<ItemReference>(), ct).ConfigureAwait(false);
    }

    /// <inheritdoc />
    protected override async System.Threading.Tasks.Task<Surpass.Export.ExportResult> ExportItemsAsync(System.Threading.CancellationToken ct)
    {
        // Mapping happens during export because Settings is assigned only when PublishAsync
        // starts.
        ExportSettings = MapQtiPublishSettings.ToExportSettings(Settings);
        LoggerExtensions.StartingToExportItemsToSyreRia(Logger, ExportSettings);

        // Each list keeps the order of its id list, because the base loop adds items in that
        // order.
        var test = new AdaptiveTest(IntroContentItems, ExpreimentalContentItems, AdaptiveContentItems, OutroContentItems);
        var exportResult = await _exporter.ExportAsync(test, ExportSettings, ct)
                                          .ConfigureAwait(false);
        LoggerExtensions.ItemsExported(Logger);

        return exportResult;
    }

    private ExportSettings ExportSettings { get; set; } = default!;

    /// <inheritdoc />
    protected override Item CreateNotSupportedItem(ItemReference item) => new _NotSupportedItem(item);

    /// <inheritdoc />
    protected override System.Threading.Tasks.Task<Item> GetItemAsync(long id, System.Threading.CancellationToken ct) => _itemProvider.GetItemAsync(id, ct);

    private readonly ISyreRiaTestExporter _exporter;
    private readonly ISurpassApiItemProvider _itemProvider;

    private record _NotSupportedItem : Item
    {
        public _NotSupportedItem(ItemReference item)
        {
            Id        = item.Id;
            PublishId = item.SurpassId;
        }
    }
}
