/*
 * Publishes an adaptive test to QTI through the SyreRia exporter. Fetching loads the intro,
 * experimental, adaptive and outro item lists in that order, each through the shared fetch helper.
 * Exporting wraps the four lists in an AdaptiveTest, using settings mapped from the adaptive
 * publish settings.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia;
using Surpass.Publisher.Features.Publish._Internals;

namespace Surpass.Publisher.Features.Publish._Internals;

public class QtiAdaptiveTestPublisher(
	ISyreRiaTestExporter exporter,
	ISurpassApiItemProvider itemProvider,
	IFilePackageArchiver archiver,
	ILogger<QtiAdaptiveTestPublisher> logger)
	: Publisher<QtiAdaptiveTestPublishSettings>(itemProvider, archiver, logger)
{
	private IEnumerable<Item> AdaptiveContentItems { get; set; } = [];

	private IEnumerable<Item> ExpreimentalContentItems { get; set; } = [];

	private IEnumerable<Item> IntroContentItems { get; set; } = [];

	private IEnumerable<Item> OutroContentItems { get; set; } = [];

	private Surpass.ItemPorting.SyreRia.ExportSettings ExportSettings { get; set; } = null!;

	/// <summary>
	/// No item is treated as unsupported here. The progress item counter is not reset between the
	/// four calls, so with 2 intro and 3 experimental items it reaches 5 before the adaptive list
	/// starts.
	/// </summary>
	protected override async Task FetchItemsAsync(CancellationToken ct)
	{
		IntroContentItems = await FetchItemsAsync(Settings.IntroContentItemIds, [], ct)
			.ConfigureAwait(false);
		ExpreimentalContentItems = await FetchItemsAsync(Settings.ExperimentalContentItemIds, [], ct)
			.ConfigureAwait(false);
		AdaptiveContentItems = await FetchItemsAsync(Settings.AdaptiveContentItemIds, [], ct)
			.ConfigureAwait(false);
		OutroContentItems = await FetchItemsAsync(Settings.OutroContentItemIds, [], ct)
			.ConfigureAwait(false);
	}

	protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
	{
		ExportSettings = Settings.ToExportSettings();

		Logger.StartingToExportItemsToSyreRia(ExportSettings);
		var test = new AdaptiveTest(IntroContentItems, ExpreimentalContentItems, AdaptiveContentItems, OutroContentItems);
		var result = await exporter.ExportAsync(test, ExportSettings, ct).ConfigureAwait(false);

		Logger.ItemsExported();

		return result;
	}
}
