/*
 * Turns one item into a spreadsheet tags row with its identity, subject, score and tag values. Tag
 * groups come from the item and, if present, from its item set; each group is keyed by a group
 * descriptor and maps to its values. Only tag values with no collection are exported.
 */
using System.Linq;

namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Exporter for tags.
/// </summary>
public class TagsExporter : ITagsExporter
{
    /// <summary>
    ///     Exports an item as a <see cref="TagsRow" />.
    /// </summary>
    /// <param name="item">
    ///     The item.
    /// </param>
    /// <returns>
    ///     The <see cref="TagsRow" />.
    /// </returns>
    public TagsRow Export(Item item)
    {
        // Score is set only for a question that is not a survey, using its mark as text; any other
        // item leaves it null. The item set's dictionary is null when the item has no item set.
        var row = new TagsRow
        {
            PublishId = item.PublishId,
            ItemName = item.Name,
            SubjectName = item.Subject.Name,
            Score = item is Question question && !question.IsSurvey ? $"{question.Mark}" : null,
            TagValues = new[]
                {
                    item
                        .TagGroups
                        .Where(tagGroup => tagGroup.TagValues.Any(value => value.Collection == null))
                        .ToDictionary(tagGroup => ExportTagGroup(tagGroup, item), ExportTagValues),
                    item.ItemSet?.TagGroups
                        .Where(tagGroup => tagGroup.TagValues.Any(value => value.Collection == null))
                        .ToDictionary(tagGroup => ExportTagGroup(tagGroup, item.ItemSet), ExportTagValues)
                }
                .Merge()
        };

        return row;
    }

    /// <summary>
    /// IsFromItemSet is true only when the item set is passed in. SubjectName comes from whichever
    /// item is passed, so item-set groups carry the item set's own subject.
    /// </summary>
    private static TagRowTagGroup ExportTagGroup(TagGroup tagGroup, Item item)
    {
        return new TagRowTagGroup
        {
            Name = tagGroup.Name,
            SubjectName = item.Subject.Name,
            IsFromItemSet = item is ItemSet
        };
    }

    /// <summary>
    /// Applies the same no-collection filter that Export uses to pick groups, so each selected
    /// group yields at least one value.
    /// </summary>
    private static string[] ExportTagValues(TagGroup tagGroup)
    {
        return tagGroup
            .TagValues
            .Where(value => value.Collection == null)
            .Select(x => x.Value)
            .ToArray();
    }
}
