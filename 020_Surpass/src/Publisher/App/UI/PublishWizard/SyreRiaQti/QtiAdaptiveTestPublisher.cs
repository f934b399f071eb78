/*
 * Publishes an adaptive test to the QTI exporter. It fetches four separate item groups (intro,
 * experimental, adaptive and outro) by their id lists. It then builds an AdaptiveTest from them
 * and exports it with settings mapped from the wizard, logging before and after.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public class QtiAdaptiveTestPublisher : Publisher<QtiAdaptiveTestPublishSettings>
{
    private readonly ISyreRiaTestExporter _exporter;

    private IEnumerable<Item> AdaptiveContentItems { get; set; } = [];
    private IEnumerable<Item> ExpreimentalContentItems { get; set; } = [];
    private IEnumerable<Item> IntroContentItems { get; set; } = [];
    private IEnumerable<Item> OutroContentItems { get; set; } = [];

    public QtiAdaptiveTestPublisher(
        ISyreRiaTestExporter exporter,
        ISurpassApiItemProvider itemProvider,
        IFilePackageArchiver archiver,
        ILogger<QtiAdaptiveTestPublisher> logger)
        : base(itemProvider, archiver, logger)
    {
        _exporter = exporter;
    }

    /// <summary>
    /// Assigned in ExportItemsAsync; null! only silences the nullable check, so reading it earlier
    /// gives null.
    /// </summary>
    private ExportSettings ExportSettings { get; set; } = null!;

    protected override async Task FetchItemsAsync(CancellationToken ct)
    {
        // The four fetches run one after another, each awaited, so a cancellation or failure stops
        // the rest.
        IntroContentItems = await FetchItemsAsync(Settings.IntroContentItemIds, ct).ConfigureAwait(false);
        ExpreimentalContentItems = await FetchItemsAsync(Settings.ExperimentalContentItemIds, ct).ConfigureAwait(false);
        AdaptiveContentItems = await FetchItemsAsync(Settings.AdaptiveContentItemIds, ct).ConfigureAwait(false);
        OutroContentItems = await FetchItemsAsync(Settings.OutroContentItemIds, ct).ConfigureAwait(false);
    }

    protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
    {
        // Settings has the adaptive type, so this binds to the overload that also copies the four
        // content source lists.
        ExportSettings = MapQtiPublishSettings.ToExportSettings(Settings);

        Logger.StartingToExportItemsToSyreRia(ExportSettings);

        var test = new AdaptiveTest(IntroContentItems, ExpreimentalContentItems, AdaptiveContentItems, OutroContentItems);
        var result = await _exporter.ExportAsync(test, ExportSettings, ct).ConfigureAwait(false);

        Logger.ItemsExported();

        return result;
    }
}
