/*
 * Publishes a plain list of items to the QTI exporter as a BasicTest. After fetching, it narrows
 * scoring to the ids the user ticked, walking into item sets so their children are checked too. It
 * then exports with settings mapped from the wizard.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public class QtiItemsPublisher : Publisher<QtiItemsPublishSettings>
{
    private readonly ISyreRiaTestExporter _exporter;
    private IEnumerable<Item> Items { get; set; } = [];

    public QtiItemsPublisher(
        ISyreRiaTestExporter exporter,
        ISurpassApiItemProvider itemProvider,
        IFilePackageArchiver archiver,
        ILogger<QtiItemsPublisher> logger)
        : base(itemProvider, archiver, logger)
    {
        _exporter = exporter;
    }

    private ExportSettings ExportSettings { get; set; } = null!;

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        Items = await FetchItemsAsync(Settings.ItemIds, ct).ConfigureAwait(false);

        // A hash set keeps each membership check constant-time while walking every item.
        var scoredItemIds = Settings.ScoredItemsIds.ToHashSet();
        foreach (var item in FlattenItemSets(Items))
        {
            // Scoring can only be turned off here. With ticked ids {5}, item 5 keeps IsScored true
            // and item 6 becomes false. An item already false stays false even if ticked.
            item.IsScored = item.IsScored && scoredItemIds.Contains(item.Id);
        }
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        ExportSettings = MapQtiPublishSettings.ToExportSettings(Settings);

        Logger.StartingToExportItemsToSyreRia(ExportSettings);

        var test = new BasicTest(Items);
        var result = await _exporter.ExportAsync(test, ExportSettings, ct).ConfigureAwait(false);
        
        Logger.ItemsExported();

        return result;
    }

    /// <summary>
    /// Goes one level deep: a set is replaced by its direct children, and the set itself is neither
    /// yielded nor changed.
    /// </summary>
    private static IEnumerable<Item> FlattenItemSets(IEnumerable<Item> items)
    {
        foreach (var item in items)
        {
            if (item is ItemSet itemSet)
            {
                foreach (var childItem in itemSet.Items)
                {
                    yield return childItem;
                }

                continue;
            }
            yield return item;
        }
    }
}
