/*
 * Publishes a flat item list as a SyreRia basic test. References whose type is outside a fixed
 * supported set become placeholders instead of being fetched; the rest come from the Surpass item
 * provider in reference order. After fetching, scoring is narrowed. A top-level item, or an item
 * inside an item set, stays scored only if it was already scored and its Id is in the settings'
 * scored list. The export then wraps the items in a BasicTest.
 */
using Microsoft.Extensions.Logging;
using Surpass.Domain;
using Surpass.Export;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia;
using _SyreRia = Surpass.Export.SyreRia;

namespace Surpass.Publisher.Features.Publish._Internals.Qti;

public class QtiItemsPublisher : Publisher<QtiItemsPublishSettings, _SyreRia.Item>
{
    private readonly ISyreRiaTestExporter _exporter;
    private readonly ISurpassApiItemProvider _itemProvider;

    /// <summary>
    /// A reference of any type missing from this set is published as a placeholder that carries
    /// only its Ids.
    /// </summary>
    private static readonly HashSet<ItemType> _supportedExportTypes =
    [
        ItemType.MultipleChoice,
        ItemType.MultipleChoiceSurvey,
        ItemType.MultipleResponse,
        ItemType.MultipleResponseSurvey,
        ItemType.EitherOr,
        ItemType.HotSpot,
        ItemType.InformationPage,
        ItemType.IntroductionPage,
        ItemType.FinishPage,
        ItemType.ItemSet
    ];

    public QtiItemsPublisher(ISyreRiaTestExporter exporter, ISurpassApiItemProvider itemProvider,
                             IFilePackageArchiver archiver, ILogger<QtiItemsPublisher> logger)
        : base(archiver, logger)
    {
        _exporter = exporter;
        _itemProvider = itemProvider;
    }

    private record _NotSupportedItem : _SyreRia.Item
    {
        public _NotSupportedItem(ItemReference item)
        {
            Id = item.Id;
            PublishId = item.SurpassId;
        }
    }

    private ExportSettings ExportSettings { get; set; } = default!;
    private IEnumerable<_SyreRia.Item> Items { get; set; } = [];

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        // All Ids are passed, including unsupported ones. The base method swaps those for
        // placeholders by matching Id.
        var itemIds = Settings.ItemReferences.Select(x => x.Id).ToArray();
        var notSupportedItems = Settings
            .ItemReferences
            .Where(x => !_supportedExportTypes.Contains(x.Type))
            .ToArray()
            ;
        Items = await FetchItemsAsync(itemIds, notSupportedItems, ct).ConfigureAwait(false);

        // For example, an already scored item with Id 7 stays scored only if 7 is in
        // ScoredItemsIds. An unscored item is never switched on.
        var scoredItemIds = Settings.ScoredItemsIds.ToHashSet();
        // Item sets are replaced by their embedded items, so the set object itself keeps its own
        // IsScored unchanged.
        foreach (var flatItem in FlattenItemSets(Items))
        {
            flatItem.IsScored = flatItem.IsScored && scoredItemIds.Contains(flatItem.Id);
        }
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        // The settings go through QtiPublishSettings before export settings are built from them.
        ExportSettings = ((QtiPublishSettings)Settings).ToExportSettings();
        Logger.StartingToExportItemsToSyreRia(ExportSettings);

        var exportResult = await _exporter.ExportAsync(new BasicTest(Items), ExportSettings, ct).ConfigureAwait(false);

        Logger.ItemsExported();

        return exportResult;
    }

    /// <summary>
    /// A lazy iterator that expands only one level, so an item set nested inside another set is
    /// yielded as it is.
    /// </summary>
    private static IEnumerable<_SyreRia.Item> FlattenItemSets(IEnumerable<_SyreRia.Item> items)
    {
        foreach (var item in items)
        {
            if (item is _SyreRia.ItemSet itemSet)
            {
                foreach (var embeddedItem in itemSet.Items)
                {
                    yield return embeddedItem;
                }
            }
            else
            {
                yield return item;
            }
        }
    }

    protected override _SyreRia.Item CreateNotSupportedItem(ItemReference item) => new _NotSupportedItem(item);

    protected override Task<_SyreRia.Item> GetItemAsync(long id, CancellationToken ct) => _itemProvider.GetItemAsync(id, ct);
}
