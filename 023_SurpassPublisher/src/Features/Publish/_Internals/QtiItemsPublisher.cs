/*
 * Publishes a flat list of items to QTI through the SyreRia exporter. Items whose type is outside
 * the supported set are not fetched but kept as id-only placeholders. After fetching, the scored
 * flags are narrowed to the ids in Settings.ScoredItemsIds, and exporting wraps the items in a
 * BasicTest.
 */
using Microsoft.Extensions.Logging;
using Surpass.Domain;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.SyreRia;
using Surpass.Publisher.Features.Publish._Internals;

namespace Surpass.Publisher.Features.Publish._Internals;

public class QtiItemsPublisher(
	ISyreRiaTestExporter exporter,
	ISurpassApiItemProvider itemProvider,
	IFilePackageArchiver archiver,
	ILogger<QtiItemsPublisher> logger)
	: Publisher<QtiItemsPublishSettings>(itemProvider, archiver, logger)
{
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
		ItemType.ItemSet,
	];

	private IEnumerable<Item> Items { get; set; } = [];

	private Surpass.ItemPorting.SyreRia.ExportSettings ExportSettings { get; set; } = null!;

	protected override async Task FetchItemsAsync(CancellationToken ct)
	{
		var itemsIds = Settings.ItemReferences.Select(x => x.Id).ToArray();
		var notSupportedItems = Settings.ItemReferences.Where(x => !_supportedExportTypes.Contains(x.Type)).ToArray();

		Items = await FetchItemsAsync(itemsIds, notSupportedItems, ct)
			.ConfigureAwait(false);

		var scoredItemsIds = Settings.ScoredItemsIds.ToHashSet();

		// flatten ItemSet.Items and first level Item.IsScored
		foreach (var item in FlattenItemSets(Items))
		{
			// An item stays scored only if it was already scored and its id is listed. For
			// example, a scored item 7 missing from ScoredItemsIds becomes unscored, while an
			// unscored listed item stays unscored.
			item.IsScored = item.IsScored && scoredItemsIds.Contains(item.Id);
		}
	}

	protected override async Task<ExportResult> ExportItemsAsync(CancellationToken ct)
	{
		ExportSettings = Settings.ToExportSettings();

		Logger.StartingToExportItemsToSyreRia(ExportSettings);
		var result = await exporter.ExportAsync(new BasicTest(Items), ExportSettings, ct).ConfigureAwait(false);

		Logger.ItemsExported();

		return result;
	}

	/// <summary>
	/// Replaces each ItemSet with its direct children and passes other items through. Sets nested
	/// inside sets are not expanded further, and the ItemSet itself is not yielded.
	/// </summary>
	private static IEnumerable<Item> FlattenItemSets(IEnumerable<Item> items)
	{
		foreach (var item in items)
		{
			if (item is ItemSet itemSet)
			{
				foreach (var setItem in itemSet.Items)
				{
					yield return setItem;
				}
			}
			else
			{
				yield return item;
			}
		}
	}
}
