/*
 * Exports the tags of every item, including the members of item sets, as one row per item. Each
 * row then gets a shared, sorted list of every tag group seen across all rows, so that every row
 * covers the same set of tag columns. Each item gets a report with no errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Surpass.ItemPorting.Spreadsheet.Serialization;

namespace Surpass.ItemPorting.Spreadsheet;

public class SpreadsheetItemTagsExporter : SpreadsheetExporter, ISpreadsheetItemTagsExporter
{
    private readonly ITagsExporter _tagsExporter;
    
    public SpreadsheetItemTagsExporter(
        ISpreadsheetSerializer serializer,
        ITagsExporter tagsExporter)
        : base(serializer)
    {
        _tagsExporter = tagsExporter;
    }

    protected override Task<RowsExportResult> ExportAsync(IEnumerable<Item> items)
    {
        // Item set members are kept, so they get tag rows of their own.
        var itemsList = FlatItemSets(items, excludeItemSetItems: false);

        var itemExportReports = new List<ItemExportReport>();

        var rows = new List<TagsRow>();
        var allTagGroupsList = new List<TagGroup>();

        foreach (var item in itemsList)
        {
            var row = _tagsExporter.Export(item);
            rows.Add(row);
            allTagGroupsList.AddRange(row.TagValues.Keys);

            itemExportReports.Add(new ItemExportReport(item.PublishId, Enumerable.Empty<ErrorMessage>()));
        }
        // The groups are ordered by name, and within the same name the ones from item sets come
        // first. Distinct then removes duplicates by TagGroup equality and keeps the first one.
        // For example, B, A and A-from-set give A-from-set, A, B.
        var sortedTagGroups = allTagGroupsList
            .OrderBy(x => x.Name)
            .ThenByDescending(x => x.IsFromItemSet)
            .Distinct()
            .ToArray();

        foreach (var row in rows)
        {
            // Every row holds the same array instance.
            row.AllTagGroups = sortedTagGroups;
        }

        return Task.FromResult(new RowsExportResult(rows, itemExportReports));
    }
}
