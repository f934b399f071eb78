/*
 * Gathers the items named in the publish settings and exports them with the InDesign exporter. It
 * fills in the fetch and export steps of the base publisher's sequence. The fetch step first
 * records each reference's item type and marks references whose type is outside the supported set.
 * The base fetch loop then builds a placeholder for each marked reference and calls GetItemAsync
 * for the rest. GetItemAsync uses the recorded types to send item sets to the item-set lookup, so
 * the type map must be filled before that loop runs.
 */
using Microsoft.Extensions.Logging;
using Surpass.Export.AdobeInDesign;
using Surpass.Export.Packaging;

namespace Surpass.Publisher.Features.Publish._Internals;

/// <summary>The publisher for publishing Surpass items to Adobe InDesign.</summary>
public class InDesignPublisher : Publisher<InDesignPublishSettings, Item>
{
    /// <inheritdoc />
    public InDesignPublisher(IAdobeInDesignExporter exporter, ISurpassApiItemProvider itemProvider, IFilePackageArchiver archiver, ILogger<InDesignPublisher> logger) : base(archiver, logger)
    {
        _exporter     = exporter;
        _itemProvider = itemProvider;
    }

    /// <summary>
    /// A reference whose type is not in this set is replaced by a placeholder instead of being
    /// fetched.
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<Surpass.Domain.ItemType> _supportedExportTypes = new()
    {
        Surpass.Domain.ItemType.MultipleChoice,
        Surpass.Domain.ItemType.MultipleChoiceSurvey,
        Surpass.Domain.ItemType.MultipleResponse,
        Surpass.Domain.ItemType.MultipleResponseSurvey,
        Surpass.Domain.ItemType.EitherOr,
        Surpass.Domain.ItemType.Essay,
        Surpass.Domain.ItemType.EssaySurvey,
        Surpass.Domain.ItemType.ShortAnswer,
        Surpass.Domain.ItemType.NumericalEntry,
        Surpass.Domain.ItemType.InformationPage,
        Surpass.Domain.ItemType.IntroductionPage,
        Surpass.Domain.ItemType.FinishPage,
        Surpass.Domain.ItemType.ItemSet,
    };
    private System.Collections.Generic.IEnumerable<Item> Items { get; set; } = System.Array.Empty<Item>();
    private System.Collections.Generic.Dictionary<long, Surpass.Domain.ItemType> _itemTypes = new();

    /// <inheritdoc />
    protected override async System.Threading.Tasks.Task FetchItemsAsync(System.Threading.CancellationToken ct)
    {
        // ToDictionary throws if two references share an Id. The map is built first because
        // GetItemAsync, called from the base loop below, looks types up here.
        _itemTypes = Settings.ItemReferences.ToDictionary(k => k.Id, v => v.Type);
        // Every referenced id is passed, supported or not; the base loop swaps in a placeholder
        // for the ids that also appear in the unsupported list.
        var supportedItemsIds = Settings.ItemReferences
                                        .Select(x => x.Id)
                                        .ToArray();
        var notSupportedItem = Settings.ItemReferences
                                       .Where(x => !_supportedExportTypes.Contains(x.Type))
                                       .ToArray();
        Items = await FetchItemsAsync(supportedItemsIds, notSupportedItem, ct)
           .ConfigureAwait(false);
    }

    /// <inheritdoc />
    protected override System.Threading.Tasks.Task<Item> GetItemAsync(long id, System.Threading.CancellationToken ct)
    {
        // Ids missing from the map, or of any other type, go to the plain item lookup.
        if (_itemTypes.TryGetValue(id, out var type) && type == Surpass.Domain.ItemType.ItemSet)
        {
            return FetchItemSetAsync(id, ct);
        }

        return _itemProvider.GetItemAsync(id, ct);
    }

    private async System.Threading.Tasks.Task<Item> FetchItemSetAsync(long id, System.Threading.CancellationToken ct)
    {
        var itemSet = await _itemProvider.GetItemSetAsync(id, ct)
           .ConfigureAwait(false);
        return itemSet;
    }

    /// <inheritdoc />
    protected override System.Threading.Tasks.Task<Surpass.Export.ExportResult> ExportItemsAsync(System.Threading.CancellationToken ct)
    {
        // Export runs synchronously, so its result is wrapped in an already completed task.
        LoggerExtensions.StartingToExportToAdobeInDesign(Logger);

        var exportResult = _exporter.Export(Items, ct);

        LoggerExtensions.ItemsExported(Logger);

        return System.Threading.Tasks.Task.FromResult(exportResult);
    }

    /// <inheritdoc />
    protected override Item CreateNotSupportedItem(ItemReference item) => new _NotSupportedItem(item);

    private readonly IAdobeInDesignExporter _exporter;
    private readonly ISurpassApiItemProvider _itemProvider;

    /// <summary>
    /// Placeholder holding only the reference's Id and its SurpassId as PublishId; all other
    /// members keep their defaults.
    /// </summary>
    private record _NotSupportedItem : Item
    {
        public _NotSupportedItem(ItemReference item)
        {
            Id        = item.Id;
            PublishId = item.SurpassId;
        }
    }
}
