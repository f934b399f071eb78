/*
 * Publishes the chosen items to the QTI format through the SyreRia test exporter, as one basic
 * test. The fetch step passes every referenced id to the base loop, which puts placeholders in for
 * references of unsupported types and fetches the rest one by one. It then clears the scored flag
 * on items not listed as scored. The export step maps the publish settings, wraps the fetched
 * items in a BasicTest and exports it.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia;

namespace Surpass.Publisher.Features.Publish._Internals;

/// <summary>The publisher for publishing Surpass items to the QTI IMS format.</summary>
public class QtiItemsPublisher : Publisher<QtiItemsPublishSettings, Item>
{
    /// <inheritdoc />
    public QtiItemsPublisher(ISyreRiaTestExporter exporter, ISurpassApiItemProvider itemProvider, IFilePackageArchiver archiver, ILogger<QtiItemsPublisher> logger) : base(archiver, logger)
    {
        _exporter     = exporter;
        _itemProvider = itemProvider;
    }

    /// <summary>
    /// A reference whose type is not in this set is replaced by a placeholder rather than fetched.
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<Surpass.Domain.ItemType> _supportedExportTypes = new()
    {
        Surpass.Domain.ItemType.MultipleChoice,
        Surpass.Domain.ItemType.MultipleChoiceSurvey,
        Surpass.Domain.ItemType.MultipleResponse,
        Surpass.Domain.ItemType.MultipleResponseSurvey,
        Surpass.Domain.ItemType.EitherOr,
        Surpass.Domain.ItemType.HotSpot,
        Surpass.Domain.ItemType.InformationPage,
        Surpass.Domain.ItemType.IntroductionPage,
        Surpass.Domain.ItemType.FinishPage,
        Surpass.Domain.ItemType.ItemSet,
    };
    private System.Collections.Generic.IEnumerable<Item> Items { get; set; } = System.Array.Empty<Item>();

    /// <inheritdoc />
    protected override async System.Threading.Tasks.Task FetchItemsAsync(System.Threading.CancellationToken ct)
    {
        var supportedItemsIds = Settings.ItemReferences
                                        .Select(x => x.Id)
                                        .ToArray();
        var notSupportedItem = Settings.ItemReferences.Where(x => !_supportedExportTypes.Contains(x.Type)).ToArray();
        Items = await FetchItemsAsync(supportedItemsIds, notSupportedItem, ct)
                   .ConfigureAwait(false);
        // A hash set gives constant-time lookups and collapses repeated ids.
        var scoredItem = Settings.ScoredItemsIds.ToHashSet();
        // Members of an item set are checked instead of the set itself. The changes last because
        // the base loop returns a filled list, so these are the same objects exported later.
        foreach (var item in FlattenItemSets(Items))
        {
            // The flag only moves from true to false. For ScoredItemsIds {3}, item 7 fetched as
            // scored becomes unscored, and item 3 fetched as unscored stays unscored.
            item.IsScored = item.IsScored && scoredItem.Contains(item.Id);
        }
    }

    /// <inheritdoc />
    protected override async System.Threading.Tasks.Task<Surpass.Export.ExportResult> ExportItemsAsync(System.Threading.CancellationToken ct)
    {
        // Mapping happens here because Settings is assigned only when PublishAsync begins.
        ExportSettings = MapQtiPublishSettings.ToExportSettings(Settings);
        LoggerExtensions.StartingToExportItemsToSyreRia(Logger, ExportSettings);

        var exportResult = await _exporter.ExportAsync(new BasicTest(Items), ExportSettings, ct)
                                          .ConfigureAwait(false);

        LoggerExtensions.ItemsExported(Logger);

        return exportResult;
    }

    /// <summary>
    /// Expands only one level: a set nested inside a set is yielded as itself, not as its members.
    /// Items outside any set are yielded unchanged, in input order.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<Item> FlattenItemSets(System.Collections.Generic.IEnumerable<Item> items)
    {
        foreach (var item in items)
        {
            if (item is ItemSet set)
            {
                foreach (var subItem in set.Items)
                {
                    yield return subItem;
                }
            }
            else
            {
                yield return item;
            }
        }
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
