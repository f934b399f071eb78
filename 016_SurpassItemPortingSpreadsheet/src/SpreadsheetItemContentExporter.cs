/*
 * Exports item content to spreadsheet rows: it flattens item sets, then validates and exports each
 * item with a type-specific validator and exporter, and records one report per item. After the
 * rows are built, it feeds the option-choice rows to the max response count provider and lists the
 * media files recorded in the metadata storage. Unsupported, invalid or failing items are left out
 * of the rows but still get a report with their errors. A missing media metadata exception is not
 * caught and stops the whole export.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.Spreadsheet.Serialization;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.Spreadsheet;

public class SpreadsheetItemContentExporter : SpreadsheetExporter, ISpreadsheetItemsExporter
{
    private readonly IItemExporterFactory _itemExporterFactory;
    private readonly IItemValidatorFactory _validatorFactory;
    private readonly IMediaMetadataStorage _mediaMetadataStorage;
    private readonly IMaxResponsesCountProvider _maxResponsesCountProvider;

    public SpreadsheetItemContentExporter(
        IItemExporterFactory itemExporterFactory,
        IMediaMetadataStorage mediaMetadataStorage,
        IMaxResponsesCountProvider maxResponsesCountProvider,
        ISpreadsheetSerializer serializer,
        IItemValidatorFactory validatorFactory)
        : base (serializer)
    {
        _itemExporterFactory = itemExporterFactory;
        _mediaMetadataStorage = mediaMetadataStorage;
        _maxResponsesCountProvider = maxResponsesCountProvider;
        _validatorFactory = validatorFactory;
    }

    protected override Task<RowsExportResult> ExportAsync(IEnumerable<Item> items)
    {
        // Item set members are excluded here, unlike in the tags export.
        var itemsList = FlatItemSets(items, excludeItemSetItems: true);

        var rows = new List<Row>();
        var itemExportReports = new List<ItemExportReport>();

        foreach (var item in itemsList)
        {
            if (TryExportItem(item, out var row, out var errors))
            {
                rows.Add(row);
            }
            // Successful items also get a report, with an empty error list.
            itemExportReports.Add(new ItemExportReport(item.PublishId, errors));
        }

        // This runs only after the loop, so the provider sees every exported option-choice row at
        // once.
        _maxResponsesCountProvider.Init(rows.OfType<IOptionsChoiceQuestionMaxResponseCount>());

        // Reads whatever keys the storage holds once all items are exported, and runs
        // synchronously.
        var mediaEntries = ExportMediaAsync();
        return Task.FromResult(new RowsExportResult(rows, itemExportReports, mediaEntries));
    }

    private bool TryExportItem(Item item, [NotNullWhen(true)] out Row? itemRow, out IEnumerable<ErrorMessage> errors)
    {
        itemRow = null;
        // On success this stays empty, so validation warnings from a passing item are not carried
        // into its report.
        errors = Array.Empty<ErrorMessage>();

        if (!TryResolveValidatorAndExporter(item, out var validator, out var exporter))
        {
            errors = [new(ErrorLevel.Error, "Item type is not supported")];
            return false;
        }

        // Validation warnings do not block export; only an Error-level entry skips the item. Those
        // validation messages are copied into the report for the skipped item.
        if (validator.Validate(item).ToList() is { } validationErrors
            && validationErrors.Any(x => x.Level == ErrorLevel.Error))
        {
            errors = validationErrors;
            return false;
        }

        try
        {
            itemRow = exporter.Export(item);
            return true;
        }
        catch (MediaMetadataNotFoundException)
        {
            throw; // Should be processed higher
        }
        catch (Exception)
        {
            // Any other exception becomes one generic error and drops the item; the original
            // message is not kept.
            errors = [new(ErrorLevel.Error, "Export error")];
        }

        return false;
    }

    /// <summary>
    /// Every exception from the lookup or from either factory is swallowed and reported as an
    /// unsupported type.
    /// </summary>
    private bool TryResolveValidatorAndExporter(
        Item item,
        [NotNullWhen(true)] out IItemValidator validator,
        [NotNullWhen(true)] out IItemExporter exporter)
    {
        try
        {
            var itemType = item.GetType();
            
            if (!SupportedItemsHelper.TryGetValue(itemType, out var rowType))
            {
                // Thrown only to reach the catch below, which turns it into a false result.
                throw new NotSupportedException();
            }
            
            validator = _validatorFactory.GetValidator(itemType);
            exporter = _itemExporterFactory.GetExporter(itemType, rowType);
            return true;
        }
        catch
        {
            validator = null;
            exporter = null;
            return false;
        }
    }

    private IEnumerable<FileEntry> ExportMediaAsync()
    {
        var mediaEntries = new List<FileEntry>();

        foreach (var publishId in _mediaMetadataStorage.GetKeys())
        {
            var metadata = _mediaMetadataStorage.GetData(publishId);

            // The path is built from the publish id and the file extension in that id's stored
            // metadata.
            var media = new MediaFile(StringCreator.CreateMediaPath(publishId, metadata.FileExtension), publishId);
            
            mediaEntries.Add(media);
        }

        return mediaEntries;
    }
}
