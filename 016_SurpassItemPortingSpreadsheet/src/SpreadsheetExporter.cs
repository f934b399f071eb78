/*
 * Builds spreadsheet rows from items in two passes. Tag export yields one tags row per non-set
 * item, unless tags are omitted. Content export validates, sanitizes and exports each item,
 * including item sets, into an ItemRow and reports errors per item. The two results are merged by
 * Concat, so an item's tag and content reports fold into one. After the content rows exist, the
 * max-response and tools providers are initialised from them. Media files are then listed from the
 * metadata storage as package assets.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.ItemPorting.Spreadsheet.Serialization;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.Spreadsheet;

public class SpreadsheetExporter : SpreadsheetExporterBase, ISpreadsheetExporter
{
    private readonly IItemExporterFactory _itemExporterFactory;
    private readonly IItemValidatorFactory _validatorFactory;
    private readonly IMediaMetadataStorage _mediaMetadataStorage;
    private readonly IMaxResponsesCountProvider _maxResponsesCountProvider;
    private readonly IToolsTypesProvider _allToolsTypesProvider;
    private readonly ITagsExporter _tagsExporter;
    private readonly IItemContentSanitizer _itemContentSanitizer;

    public SpreadsheetExporter(
        IItemExporterFactory itemExporterFactory,
        IItemValidatorFactory validatorFactory,
        IMediaMetadataStorage mediaMetadataStorage,
        IMaxResponsesCountProvider maxResponsesCountProvider,
        IToolsTypesProvider allToolsTypesProvider,
        ITagsExporter tagsExporter,
        ISpreadsheetSerializer serializer,
        IItemContentSanitizer itemContentSanitizer) : base(serializer)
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
        // Tags go first, so tag rows and reports precede content ones in the merged result.
        var result = ExportTags(items, settings);
        var itemsResult = ExportItemsContent(items, settings);

        return result.Concat(itemsResult);
    }

    private RowsExportResult ExportTags(IEnumerable<Item> items, ExportSettings settings)
    {
        // With OmitAll, no tag rows or reports are produced, so no "Tags" sheet appears.
        if (settings.TagGroups.ExportMode == TagExportMode.OmitAll)
        {
            return new RowsExportResult(Array.Empty<Row>(), Array.Empty<ItemExportReport>());
        }

        // Item sets themselves are excluded here; only their children and standalone items get tag
        // rows.
        var flatItems = FlatItemSets(items);

        if (settings.TagGroups.ExportMode == TagExportMode.Customise)
        {
            // `with` builds copies holding only the requested groups, so the caller's items keep
            // all their tag groups.
            flatItems = flatItems.Select(item => item with
            {
                TagGroups = item.TagGroups.Where(group => settings.TagGroups.GroupsNames.Contains(group.Name)).ToArray()
            });
        }

        var reports = new List<ItemExportReport>();
        var tags = new List<TagsRow>();
        var sections = new List<TagGroup>();

        foreach (var item in flatItems)
        {
            var tag = _tagsExporter.Export(item);
            tags.Add(tag);
            sections.AddRange(tag.TagValues.Keys);
            // Tag export never records errors. The empty report only ensures the item appears once
            // after merging.
            reports.Add(new ItemExportReport(item.PublishId, Array.Empty<ErrorMessage>()));
        }

        if (settings.TagGroups.ExportMode == TagExportMode.Customise)
        {
            // Requested group names that no item carries are still added, so they get a column.
            AddMissingCustomTagGroups(sections, settings.TagGroups);
        }

        // Ordering by name, with item-set groups ahead of others of the same name, fixes one
        // column layout shared by every tag row.
        var sortedDistinctTagGroups = sections
            .OrderBy(x => x.Name)
            .ThenByDescending(x => x.IsFromItemSet)
            .Distinct()
            .ToArray();

        foreach (var tag in tags)
        {
            // Assigning the same full list to every row keeps the tag columns aligned across the
            // sheet.
            tag.AllTagGroups = sortedDistinctTagGroups;
        }

        return new RowsExportResult(tags, reports);
    }

    /// <summary>
    /// Adds a blank group for each requested name not already present, treating known spellings as
    /// aliases. For example, if settings ask for "Keyword" and an item has "Keywords", nothing is
    /// added.
    /// </summary>
    private static void AddMissingCustomTagGroups(List<TagGroup> tagGroups, TagGroupsExportSettings settings)
    {
        foreach (var groupName in settings.GroupsNames)
        {
            if (tagGroups.Any(tg => tg.Name == groupName))
                continue;

            if (IsKeywordTagGroup(groupName) && tagGroups.Any(x => IsKeywordTagGroup(x.Name)))
                continue;

            if (IsLearningOutcomeTagGroup(groupName) && tagGroups.Any(tg => IsLearningOutcomeTagGroup(tg.Name)))
                continue;

            if (IsUnitTagGroup(groupName) && tagGroups.Any(tg => IsUnitTagGroup(tg.Name)))
                continue;

            tagGroups.Add(new TagGroup() { Name = groupName, IsFromItemSet = false, SubjectName = string.Empty });
        }
    }

    private static bool IsKeywordTagGroup(string groupName)
        => groupName == "Keywords" || groupName == "Keyword";

    private static bool IsLearningOutcomeTagGroup(string groupName)
        => groupName == "Learning Outcomes" || groupName == "LearningOutcome" || groupName == "LearningOutcomes";

    private static bool IsUnitTagGroup(string groupName)
        => groupName == "Unit" || groupName == "Units";

    private RowsExportResult ExportItemsContent(IEnumerable<Item> items, ExportSettings settings)
    {
        // Here item sets get their own row, followed by each child item.
        var flatItems = FlatItemSets(items, true);

        var itemsRows = new List<ItemRow>();
        var reports = new List<ItemExportReport>();

        foreach (var item in flatItems)
        {
            if (TryExportItem(item, settings, out var itemRow, out var errors))
            {
                itemsRows.Add(itemRow);
            }

            // A report is added for every item, exported or not. It may carry warnings even when
            // the row was produced.
            reports.Add(new ItemExportReport(item.PublishId, errors));
        }

        // Both providers are initialised only after all rows are built, because they need the
        // complete row list.
        _maxResponsesCountProvider.Init(itemsRows.OfType<IOptionsChoiceQuestionMaxResponseCount>());
        _allToolsTypesProvider.Init(itemsRows);

        // Lists whatever media metadata the storage holds at this point, after every item exporter
        // has run.
        var assets = ExportMediaAsync();

        return new RowsExportResult(itemsRows, reports, assets);
    }

    private bool TryExportItem(
        Item item,
        ExportSettings settings,
        [NotNullWhen(true)] out ItemRow? itemRow,
        out IEnumerable<ErrorMessage> errors)
    {
        itemRow = null;
        var validator = _validatorFactory.GetValidator(item);
        var exporter = _itemExporterFactory.GetExporter(item);

        // Validation runs on the unsanitized item. Only Error-level messages block export;
        // warnings pass through into the report.
        errors = validator.Validate(item).ToList();

        if (!errors.Any(x => x.Level == ErrorLevel.Error))
        {
            try
            {
                // Sanitizing mutates the item before the exporter reads it.
                _itemContentSanitizer.SanitizeContent(item);
                itemRow = exporter.Export(item, settings);
                return true;
            }
            catch (MediaMetadataNotFoundException)
            {
                // Missing media metadata aborts the whole export instead of failing just this
                // item.
                throw;
            }
            catch (Exception)
            {
                // Any other failure replaces all validation messages with a single generic error,
                // and the item gets no row.
                errors = new[] { new ErrorMessage(ErrorLevel.Error, "Export error") };
            }
        }

        return false;
    }

    private IEnumerable<FileEntry> ExportMediaAsync()
    {
        var entries = new List<FileEntry>();

        foreach (var mediaId in _mediaMetadataStorage.GetKeys())
        {
            var data = _mediaMetadataStorage.GetData(mediaId);
            // The media path is derived from the id and the stored file extension.
            var mediaFile = new MediaFile(StringCreator.CreateMediaPath(mediaId, data.FileExtension), mediaId);
            entries.Add(mediaFile);
        }

        return entries;
    }
}
