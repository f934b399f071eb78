/*
 * Publishes items to a spreadsheet package. Fetching treats every requested id as supported, and
 * exporting runs the synchronous spreadsheet exporter and wraps its result in a completed task.
 */
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.Packaging;
using Surpass.ItemPorting.Spreadsheet;
using Surpass.Publisher.Features.Publish._Internals;

namespace Surpass.Publisher.Features.Publish._Internals;

public class SpreadsheetPublisher(
	ISpreadsheetExporter exporter,
	ISurpassApiItemProvider itemProvider,
	IFilePackageArchiver archiver,
	ILogger<SpreadsheetPublisher> logger)
	: Publisher<SpreadsheetPublishSettings>(itemProvider, archiver, logger)
{
	private IEnumerable<Item> Items { get; set; } = [];

	private Surpass.ItemPorting.Spreadsheet.ExportSettings ExportSettings { get; set; } = null!;

	protected override async Task FetchItemsAsync(CancellationToken ct)
	{
		Items = await FetchItemsAsync(Settings.ItemIds, [], ct)
			.ConfigureAwait(false);
	}

	/// <summary>
	/// Export runs before the task is returned, so any exception it throws escapes directly instead
	/// of inside a faulted task. PublishAsync catches it either way.
	/// </summary>
	protected override Task<ExportResult> ExportItemsAsync(CancellationToken ct)
	{
		ExportSettings = Settings.ToExportSettings();

		Logger.StartingToExportToSpreadsheet();
		var result = exporter.Export(Items, ExportSettings, ct);

		Logger.ItemsExported();

		return Task.FromResult(result);
	}
}
