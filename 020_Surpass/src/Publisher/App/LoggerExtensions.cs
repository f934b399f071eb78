/*
 * Gathers the publisher's log messages as ILogger extension methods. Each method has a fixed
 * template whose named placeholders become structured log properties. The publishing flow logs the
 * start and end of fetching, exporting and saving a package, and the item-list search service logs
 * what it found. Sequences are joined into comma-separated text, and export settings are
 * serialised to JSON, so each appears in the log as a single value.
 */
using Surpass.Publisher.App.UI.PublishWizard;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

using Microsoft.Extensions.Logging;

namespace Surpass.Publisher.App
{
    internal static class LoggerExtensions
    {
        /// <summary>
        /// One default-options instance is shared by both settings-logging methods, so serializer
        /// metadata is cached in it rather than rebuilt on every call.
        /// </summary>
        private static readonly JsonSerializerOptions _serializerOptions = new();

        /// <summary>
        /// The exception is passed as the first argument so its type and stack trace go into the
        /// log entry alongside the message.
        /// </summary>
        public static void OperationCanceledError(this ILogger logger, string operation, Exception ex)
            => logger.LogError(ex, "{operation} has been canceled", operation);

        public static void OperationCanceledInfo(this ILogger logger, string operation)
            => logger.LogError("{operation} has been canceled", operation);

        public static void OpearationFailed(this ILogger logger, string operation, Exception ex)
            => logger.LogError(ex, "{operation} failed with an error", operation);

        /// <summary>
        /// Logs the found list's id together with how many items it holds.
        /// </summary>
        public static void ItemListFound(this ILogger logger, int id, int itemsCount)
            => logger.LogInformation("Item list found: id={id}, itemsCount={itemsCount}", id, itemsCount);

        /// <summary>
        /// valuesCount is the size of the returned page and totalCount is the provider's overall
        /// match count, so 20 of 134 means more pages remain.
        /// </summary>
        public static void ItemListSuggestionsFound(this ILogger logger, int valuesCount, int totalCount)
            => logger.LogInformation("Item list suggestions found: valuesCount={valuesCount}, totalCount={totalCount}", valuesCount, totalCount);

        public static void ItemListItemsLoaded(this ILogger logger, int itemsCount)
            => logger.LogInformation("Item list items loaded: itemsCount={itemsCount}", itemsCount);

        public static void ItemSetItemsLoaded(this ILogger logger, int itemsCount)
            => logger.LogInformation("Item set items loaded: itemsCount={itemsCount}", itemsCount);

        public static void StartingToPublish(this ILogger logger, PublishFormat format)
            => logger.LogInformation("Starting to publish: format={format}", format);

        /// <summary>
        /// The report is enumerated once for each count. For example, three successful reports and
        /// one failed report log successfully=3, withError=1.
        /// </summary>
        public static void Published(this ILogger logger, IEnumerable<ItemPorting.ItemExportReport> report)
            => logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));

        /// <summary>
        /// The ids are joined into one string, so 5 and 7 log as ids=[5, 7], and an empty sequence
        /// logs as ids=[].
        /// </summary>
        public static void StartingToFetchItems(this ILogger logger, IEnumerable<long> ids)
            => logger.LogInformation("Starting to fetch items and sets: ids=[{ids}]", string.Join(", ", ids));

        public static void ItemsFetched(this ILogger logger, int count)
            => logger.LogInformation("Items have been fetched: count={count}", count);

        /// <summary>
        /// The settings are serialised to JSON first, so their public property values appear in the
        /// message as one text value.
        /// </summary>
        public static void StartingToExportItemsToSyreRia(this ILogger logger, ItemPorting.SyreRia.ExportSettings exportSettings)
        {
            var settings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
            logger.LogInformation("Starting to export items to SyreRia QTI format with settings: {exportSettings}", settings);
        }

        public static void StartingToExportItemsToSpreadsheet(this ILogger logger)
            => logger.LogInformation("Starting to export items to Spreadsheet format");

        public static void StartingToExportItemTagsToSpreadsheet(this ILogger logger)
            => logger.LogInformation("Starting to export item tags to Spreadsheet format");

        public static void ItemsExported(this ILogger logger)
            => logger.LogInformation("Items have been exported");

        public static void StartingToSaveExportPackage(this ILogger logger, string fileName)
            => logger.LogInformation("Starting to save export package: fileName=\"{fileName}\"", fileName);

        public static void ExportPackageSaved(this ILogger logger)
            => logger.LogInformation("Export package has been saved");

        /// <summary>
        /// This overload is for fetching exams by explicit keycodes, which are joined the same way
        /// as item ids.
        /// </summary>
        public static void StartingToFetchExams(this ILogger logger, IEnumerable<string> keycodes)
            => logger.LogInformation("Starting to fetch exams: keycodes=[{keycodes}]", string.Join(", ", keycodes));

        /// <summary>
        /// This overload is for fetching exams by submission date range and test form.
        /// </summary>
        public static void StartingToFetchExams(this ILogger logger, DateOnly submittedFrom, DateOnly submittedTo, long testFormId)
            => logger.LogInformation("Starting to fetch exams: submittedFrom={submittedFrom}, submittedTo={submittedTo}, testFormId={testFormId}", submittedFrom, submittedTo, testFormId);

        public static void ExamsFetched(this ILogger logger, int count)
            => logger.LogInformation("Exams have been fetched: count={count}", count);

        /// <summary>
        /// Like the item export variant, the HTML export settings are logged as a single JSON
        /// string.
        /// </summary>
        public static void StartingToExportLawSchoolExams(this ILogger logger, ItemPorting.LawSchoolsHtml.ExportSettings exportSettings)
        {
            var settings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
            logger.LogInformation("Starting to export exams to HTML with settings: {exportSettings}", settings);
        }

        /// <summary>
        /// The success and error counts are computed the same way as in Published, from the
        /// per-item report sequence.
        /// </summary>
        public static void LawSchoolExamsExported(this ILogger logger, IEnumerable<ItemPorting.ItemExportReport> report)
            => logger.LogInformation("Items have been published: successfully={successfully}, withError={withError}", report.Count(x => x.IsSuccess), report.Count(x => !x.IsSuccess));
    }
}
