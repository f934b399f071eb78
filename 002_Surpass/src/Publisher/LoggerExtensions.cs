/*
 * Extension methods on ILogger that write fixed-template log messages for the publish and export
 * flow: cancellation and failure, item list lookups, fetching items and exams, exporting to
 * several formats and saving the package. Values go in as named placeholders, so the logging
 * provider can keep them as structured properties. A few methods compute their values first:
 * success and error counts from a report, the fetched ids minus the skipped ones, and export
 * settings serialized to JSON. One static serializer options instance is shared by every call.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Surpass.Export;
using Surpass.Export.SyreRia;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher;

internal static partial class LoggerExtensions
{
	public static void OperationCanceledError(this ILogger logger, string operation, Exception ex)
	{
		logger.LogError(ex, "{operation} has been canceled", operation);
	}

	public static void OperationCanceledInfo(this ILogger logger, string operation)
	{
		logger.LogError("{operation} has been canceled", operation);
	}

	public static void OpearationFailed(this ILogger logger, string operation, Exception ex)
	{
		logger.LogError(ex, "{operation} failed with an error", operation);
	}

	public static void ItemListFound(this ILogger logger, int id, int itemsCount)
	{
		logger.LogInformation("Item list found: id={id}, itemsCount={itemsCount}", id, itemsCount);
	}

	public static void ItemListSuggestionsFound(this ILogger logger, int valuesCount, int totalCount)
	{
		logger.LogInformation("Item list suggestions found: valuesCount={valuesCount}, totalCount={totalCount}", valuesCount, totalCount);
	}

	public static void ItemListItemsLoaded(this ILogger logger, int itemsCount)
	{
		logger.LogInformation("Item list items loaded: itemsCount={itemsCount}", itemsCount);
	}

	public static void ItemSetItemsLoaded(this ILogger logger, int itemsCount)
	{
		logger.LogInformation("Item set items loaded: itemsCount={itemsCount}", itemsCount);
	}

	public static void StartingToPublish(this ILogger logger, PublishFormat format)
	{
		logger.LogInformation("Starting to publish: format={format}", format);
	}

	public static void Published(this ILogger logger, IEnumerable<ItemExportReport> report)
	{
		// The report is enumerated twice, once per count, so a lazily computed sequence is
		// evaluated twice; three entries with two successes log successfully=2, withError=1.
		logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));
	}

	public static void StartingToFetchItems(this ILogger logger, IEnumerable<long> ids, IEnumerable<long> skippedIds)
	{
		// Except is a set operation, so it drops both the skipped ids and any duplicates: ids
		// [1,2,2,3] with skipped [2] log [1,3].
		logger.LogInformation("Starting to fetch items and sets: ids=[{ids}]. Items unsupported by export to be skipped from fetching: ids=[{skippedIds}]", ids.Except(skippedIds).ToArray(), skippedIds.ToArray());
	}

	public static void ItemsFetched(this ILogger logger, int count)
	{
		logger.LogInformation("Items have been fetched: count={count}", count);
	}

	/// <summary>
	/// Default options, created once and reused by every settings serialization.
	/// </summary>
	private static readonly JsonSerializerOptions _serializerOptions = new JsonSerializerOptions();

	public static void StartingToExportItemsToSyreRia(this ILogger logger, Surpass.Export.SyreRia.ExportSettings exportSettings)
	{
		// Serializing to a JSON string puts every settings property in the log, not the type's
		// ToString text.
		string settings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
		logger.LogInformation("Starting to export items to SyreRia QTI format with settings: {exportSettings}", settings);
	}

	public static void StartingToExportToSpreadsheet(this ILogger logger)
	{
		logger.LogInformation("Starting to export items and tags to Spreadsheet format");
	}

	public static void StartingToExportToAdobeInDesign(this ILogger logger)
	{
		logger.LogInformation("Starting to export items to Adobe InDesign format");
	}

	public static void ItemsExported(this ILogger logger)
	{
		logger.LogInformation("Items have been exported");
	}

	public static void StartingToSaveExportPackage(this ILogger logger, string fileName)
	{
		logger.LogInformation("Starting to save export package: fileName=\"{fileName}\"", fileName);
	}

	public static void ExportPackageSaved(this ILogger logger)
	{
		logger.LogInformation("Export package has been saved");
	}

	public static void StartingToFetchExams(this ILogger logger, IEnumerable<string> keycodes)
	{
		// The keycodes are joined with ", " into one string; an empty sequence logs empty
		// brackets.
		logger.LogInformation("Starting to fetch exams: keycodes=[{keycodes}]", string.Join(", ", keycodes));
	}

	public static void StartingToFetchKeycodes(this ILogger logger, DateOnly submittedFrom, DateOnly submittedTo, long testFormId)
	{
		logger.LogInformation("Starting to fetch exams: submittedFrom={submittedFrom}, submittedTo={submittedTo}, testFormId={testFormId}", submittedFrom, submittedTo, testFormId);
	}

	public static void ExamsFetched(this ILogger logger, int count)
	{
		logger.LogInformation("Exams have been fetched: count={count}", count);
	}

	public static void ExamsExported(this ILogger logger, IEnumerable<ItemExportReport> report)
	{
		logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));
	}
}
