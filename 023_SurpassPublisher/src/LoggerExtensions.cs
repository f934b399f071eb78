/*
 * Extension methods on ILogger that give each step of publishing and exam export one fixed message
 * with named placeholders, so structured logging keeps the values as separate properties. The
 * steps cover fetching items, keycodes and exams, exporting to SyreRia QTI, spreadsheet or HTML,
 * saving the package, and the final success and failure counts. Most methods pass their arguments
 * straight through. A few first derive the logged value: they count report entries, subtract
 * skipped ids, join keycodes into one string or serialize settings to JSON.
 */
using Surpass.Publisher.Features.Publish;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Surpass.ItemPorting;
using Surpass.ItemPorting.SyreRia;

namespace Surpass.Publisher;

internal static class LoggerExtensions
{
  public static void OperationCanceledError(this ILogger logger, string operation, Exception? ex)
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
    // The report is enumerated twice, once per count. For example, three entries with two
    // IsSuccess values log successfully=2, withError=1. An empty report logs 0 and 0.
    logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));
  }

  public static void StartingToFetchItems(this ILogger logger, IEnumerable<long> ids, IEnumerable<long> skippedIds)
  {
    // The ids logged are those not in skippedIds, and Except also drops duplicates. For example,
    // ids [1,2,2,3] with skipped [3] log ids=[1,2] and skippedIds=[3].
    logger.LogInformation("Starting to fetch items and sets: ids=[{ids}]. Items unsupported by export to be skipped from fetching: ids=[{skippedIds}]", ids.Except(skippedIds).ToArray(), skippedIds.ToArray());
  }

  public static void ItemsFetched(this ILogger logger, int count)
  {
    logger.LogInformation("Items have been fetched: count={count}", count);
  }

  /// <summary>
  /// Created once and reused by both settings-logging methods, so every call serializes with the
  /// default JSON options.
  /// </summary>
  private static readonly JsonSerializerOptions _serializerOptions = new();

  public static void StartingToExportItemsToSyreRia(this ILogger logger, ExportSettings exportSettings)
  {
    // The settings go in as a JSON string, so the log shows their public properties rather than
    // the record or type name that the object's ToString would give.
    var serializedSettings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
    logger.LogInformation("Starting to export items to SyreRia QTI format with settings: {exportSettings}", serializedSettings);
  }

  public static void StartingToExportToSpreadsheet(this ILogger logger)
  {
    logger.LogInformation("Starting to export items and tags to Spreadsheet format");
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
    // The keycodes are joined into one comma-separated string before logging. An empty sequence
    // logs keycodes=[].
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

  public static void ExamsFetchedAfterFiltering(this ILogger logger, IEnumerable<TestResult> results)
  {
    // Only the Keycode of each result is logged, joined with ", ".
    logger.LogInformation("Exams returned after filtering by local date: keycodes=[{keycodes}]", string.Join(", ", results.Select(x => x.Keycode)));
  }

  public static void StartingToExportLawSchoolExams(this ILogger logger, ItemPorting.LawSchoolsHtml.ExportSettings exportSettings)
  {
    // Serialized with the same shared options as the SyreRia settings.
    var serializedSettings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
    logger.LogInformation("Starting to export exams to HTML with settings: {exportSettings}", serializedSettings);
  }

  public static void LawSchoolExamsExported(this ILogger logger, IEnumerable<ItemExportReport> report)
  {
    logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));
  }
}
