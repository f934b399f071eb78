/*
 * Builds a tags row for one item. The tag groups of the item and of its item set are each filtered
 * to groups that have a value outside any collection, keyed by exported group, and merged. Score
 * is set only for questions that are not surveys.
 */
namespace Surpass.ItemPorting.Spreadsheet;

/// <summary>
///     Responsible for exporting the <see cref="Surpass.ItemPorting.TagGroup" />s of a <see cref="Item" /> to a <see cref="TagsRow" />.
/// </summary>
public class TagsExporter : ITagsExporter
{
    /// <inheritdoc />
    public TagsRow Export(Item item)
    {
        // The item set's dictionary is null when the item has no item set.
        return new TagsRow
        {
            PublishId = item.PublishId,
            ItemName = item.Name,
            SubjectName = item.Subject.Name,
            Score = item is Question question && !question.IsSurvey
                ? $"{question.Mark}"
                : null,
            TagValues = new IDictionary<TagGroup, string[]>[]
            {
                item.TagGroups
                    .Where(tagGroup => tagGroup.TagValues.Any(value => value.Collection == null))
                    .ToDictionary(
                        tagGroup => ExportTagGroup(tagGroup, item),
                        ExportTagValues
                    ),
                item.ItemSet?.TagGroups
                    .Where(tagGroup => tagGroup.TagValues.Any(value => value.Collection == null))
                    .ToDictionary(
                        tagGroup => ExportTagGroup(tagGroup, item.ItemSet),
                        ExportTagValues
                    )
            }
                .Merge()
        };
    }

    private static TagGroup ExportTagGroup(Surpass.ItemPorting.TagGroup tagGroup, Item item)
    {
        // Passing item.ItemSet marks the group as coming from the item set and gives it the set's
        // subject name.
        return new TagGroup
        {
            Name = tagGroup.Name,
            SubjectName = item.Subject.Name,
            IsFromItemSet = item is ItemSet
        };
    }
    private static string[] ExportTagValues(Surpass.ItemPorting.TagGroup tagGroup)
    {
        // Export applies the same filter before calling this, so the array is never empty.
        return [.. tagGroup.TagValues
                    .Where(value => value.Collection == null)
                    .Select(x => x.Value)];
    }
}
