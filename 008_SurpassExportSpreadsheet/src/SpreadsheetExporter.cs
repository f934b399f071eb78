/*
 * Produces spreadsheet rows for a batch of items: tag rows first, then content rows, joined into
 * one result with per-item reports. Tag rows come from the items inside sets, optionally cut down
 * to the configured tag groups, and all share one sorted list of tag groups. Content rows cover
 * item sets and items alike: each is validated, sanitized and exported, then maximum response
 * counts and tool types are filled in across rows. Media files are listed last from the metadata
 * storage filled during item export.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.Export.Packaging;
using Surpass.Export.Spreadsheet.Serialization;

namespace Surpass.Export.Spreadsheet;

public class SpreadsheetExporter : SpreadsheetExporterBase, ISpreadsheetExporter
{
    private readonly IItemExporterFactory _itemExporterFactory;
    private readonly IItemValidatorFactory _validatorFactory;
    private readonly IMediaMetadataStorage _mediaMetadataStorage;
    private readonly IMaxResponsesCountProvider _maxResponsesCountProvider;
    private readonly IToolsTypesProvider _allToolsTypesProvider;
    private readonly ITagsExporter _tagsExporter;
    private readonly IItemContentSanitizer _itemContentSanitizer;

    public SpreadsheetExporter(IItemExporterFactory itemExporterFactory, IItemValidatorFactory validatorFactory,
        IMediaMetadataStorage mediaMetadataStorage, IMaxResponsesCountProvider maxResponsesCountProvider,
        IToolsTypesProvider allToolsTypesProvider, ITagsExporter tagsExporter, ISpreadsheetSerializer serializer,
        IItemContentSanitizer itemContentSanitizer)
        : base(serializer)
    {
        _itemExporterFactory = itemExporterFactory;
        _validatorFactory = validatorFactory;
        _mediaMetadataStorage = mediaMetadataStorage;
        _maxResponsesCountProvider = maxResponsesCountProvider;
        _allToolsTypesProvider = allToolsTypesProvider;
        _tagsExporter = tagsExporter;
        _itemContentSanitizer = itemContentSanitizer;
    }

    protected override RowsExportResult Export(IEnumerable<Item> items, ExportSettings settings)
    {
        var tagsExportResult = ExportTags(items, settings);
        var itemsExportResult = ExportItemsContent(items, settings);

        return tagsExportResult.Concat(itemsExportResult);
    }

    private RowsExportResult ExportTags(IEnumerable<Item> items, ExportSettings settings)
    {
        if (settings.TagGroups.ExportMode == TagExportMode.OmitAll)
        {
            // OmitAll yields no tag rows and no reports for them.
            return new RowsExportResult(Array.Empty<Row>(), Array.Empty<ItemExportReport>());
        }

        // Tags are gathered from the items of the sets, not from the sets themselves, unlike
        // content export.
        var flattenedItems = FlatItemSets(items, includeItemSets: false);

        if (settings.TagGroups.ExportMode == TagExportMode.Customise)
        {
            // Each item is replaced by a copy made with `with`, so the caller's items keep all
            // their tag groups. Only groups whose name is listed in the settings survive.
            flattenedItems = flattenedItems.Select(item => item with
            {
                TagGroups = item.TagGroups
                    .Where(group => settings.TagGroups.GroupsNames.Contains(group.Name))
                    .ToArray()
            });
        }

        List<ItemExportReport> itemReports = new();
        List<TagsRow> tagRows = new();
        List<TagRowTagGroup> tagGroups = new();

        foreach (Item item in flattenedItems)
        {
            TagsRow tagRow = _tagsExporter.Export(item);
            tagRows.Add(tagRow);
            tagGroups.AddRange(tagRow.TagValues.Keys);
            // Tag export records no errors, so each item gets an empty report.
            itemReports.Add(new ItemExportReport(item.PublishId, Array.Empty<ErrorMessage>()));
        }

        if (settings.TagGroups.ExportMode == TagExportMode.Customise)
        {
            // Requested groups that no item carries still get a column.
            AddMissingCustomTagGroups(tagGroups, settings.TagGroups);
        }

        // The groups are sorted by name, with item-set groups before others of the same name, then
        // deduplicated by Distinct using the type's equality. Every tag row gets this same array.
        var results = tagGroups.OrderBy(x => x.Name).ThenByDescending(x => x.IsFromItemSet).Distinct().ToArray();
        
        foreach (var tags in tagRows)
        {
            tags.AllTagGroups = results;            
        }

        return new RowsExportResult(tagRows, itemReports);
    }

    /// <summary>
    /// Adds a group for each requested name not yet present. Names are compared exactly, but the
    /// keyword, learning-outcome and unit spellings each count as one family, so requesting
    /// "Keyword" adds nothing when "Keywords" exists. Added groups are marked as not from an item
    /// set, with an empty subject.
    /// </summary>
    private static void AddMissingCustomTagGroups(List<TagRowTagGroup> tagGroups, TagGroupsExportSettings settings)
    {
        foreach (string groupName in settings.GroupsNames)
        {
            if (tagGroups.Any(tg => tg.Name == groupName))
            {
                //a group with the name is already present in the system, no need to add it
                continue;
            }

            if (IsKeywordTagGroup(groupName))
            {
                //if we're trying to add a "Keywords" tag group, but a similar one is already present in the system - then there's no need to add one
                if (tagGroups.Any(x => IsKeywordTagGroup(x.Name)))
                {
                    continue;
                }
            }

            if (IsLearningOutcomeTagGroup(groupName))
            {
                if (tagGroups.Any(tg => IsLearningOutcomeTagGroup(tg.Name)))
                {
                    continue;
                }
            }

            if (IsUnitTagGroup(groupName))
            {
                if (tagGroups.Any(tg => IsUnitTagGroup(tg.Name)))
                {
                    continue;
                }
            }

            tagGroups.Add(new TagRowTagGroup { Name = groupName, IsFromItemSet = false, SubjectName = string.Empty });
        }
    }

    private static bool IsKeywordTagGroup(string groupName)
    {
        return groupName is "Keywords" or "Keyword";
    }
    
    private static bool IsLearningOutcomeTagGroup(string groupName)
    {
        return groupName is "Learning Outcomes" or "LearningOutcome" or "LearningOutcomes";
    }
    
    private static bool IsUnitTagGroup(string groupName)
    {
        return groupName is "Unit" or "Units";
    }

    private RowsExportResult ExportItemsContent(IEnumerable<Item> items, ExportSettings settings)
    {
        // Unlike tag export, each item set gets a row of its own, before its items.
        var flattenedItems = FlatItemSets(items, includeItemSets: true);

        List<ItemRow> rows = new();
        List<ItemExportReport> itemReports = new();

        foreach (Item item in flattenedItems)
        {
            // A failed item gets no row but still gets a report with its errors.
            if (TryExportItem(item, settings, out ItemRow? itemRow, out IEnumerable<ErrorMessage> errors))
            {
                rows.Add(itemRow);
            }

            itemReports.Add(new ItemExportReport(item.PublishId, errors));
        }

        // These run only after the loop because each value is computed across all rows of a kind.
        _maxResponsesCountProvider.Init(rows.OfType<IOptionsChoiceQuestionMaxResponseCount>());
        _allToolsTypesProvider.Init(rows);

        // This must follow item export, because the storage is filled while items are exported and
        // listing it earlier would miss media.
        var mediaFiles = ExportMediaAsync();

        return new RowsExportResult(rows, itemReports, mediaFiles);
    }

    /// <summary>
    /// Returns false when validation finds any Error-level message; other levels do not block
    /// export and stay in the report. The validator and exporter are picked per item by their
    /// factories.
    /// </summary>
    private bool TryExportItem(Item item, ExportSettings settings, [NotNullWhen(true)] out ItemRow? itemRow,
        out IEnumerable<ErrorMessage> errors)
    {
        itemRow = null;
        var validator = _validatorFactory.GetValidator(item);
        var exporter = _itemExporterFactory.GetExporter(item);

        // ToList makes Validate run once even though errors is read twice.
        errors = validator.Validate(item).ToList();
        var hasAnyErrors = errors.Any(x => x.Level == ErrorLevel.Error);
        if (!hasAnyErrors)
        {
            try
            {
                _itemContentSanitizer.SanitizeContent(item);
                itemRow = exporter.Export(item, settings);
                return true;
            }
            catch (MediaMetadataNotFoundException)
            {
                // Missing media metadata aborts the whole export instead of failing one item.
                throw;
            }
            catch (Exception)
            {
                // Any other exception drops the row and replaces the validation messages with one
                // generic error.
                errors = [new ErrorMessage(ErrorLevel.Error, "Export error")];
            }
        }

        return false;
    }

    private IEnumerable<FileEntry> ExportMediaAsync()
    {
        List<FileEntry> entries = new();
        // One media file entry per stored id, with its path from CreateMediaPath and the stored
        // extension.
        var mediaIds = _mediaMetadataStorage.GetKeys();
        foreach (long mediaId in mediaIds)
        {
            MediaMetadata metadata = _mediaMetadataStorage.GetData(mediaId);
            var mediaFile = new MediaFile(StringCreator.CreateMediaPath(mediaId, metadata.FileExtension),
                mediaId);
            entries.Add(mediaFile);
        }

        return entries;
    }
}
