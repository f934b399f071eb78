/*
 * Writes an item set's row with only the shared columns, each gated by one ExportSettings flag. It
 * leaves out responses, score, citations, tools and item-set columns, since the set itself is what
 * those question columns point to.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// The row of an item set. Its questions follow on their own sheets, each naming the set.
/// </summary>
public record RowItemSet : ItemRow
{
    public override string PageName => "ItemSet";

    /// <summary>
    /// Every flag that yields a header here must yield a cell at the same place in GetColumns; with
    /// only ID and Version on, for example, the sheet gets the two columns ID and Version.
    /// </summary>
    public override IEnumerable<string> GetHeaders()
    {
        if (ExportSettings.IsIdIncluded) { yield return "ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Name"; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return "Subject Ref"; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return "Stem"; }
        if (ExportSettings.IsVersionIncluded) { yield return "Version"; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return "Source Material"; }
        if (ExportSettings.IsMediaIncluded) { yield return "Media"; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return "Enemy Items"; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return "Section Enemy Items"; }
    }

    /// <summary>
    /// The cells are the strings the exporter has already formatted; a field left at its default
    /// becomes an empty cell and does not drop a column.
    /// </summary>
    public override IEnumerable<string> GetColumns()
    {
        if (ExportSettings.IsIdIncluded) { yield return PublishId; }
        if (ExportSettings.IsNameIncluded) { yield return Name; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return SubjectReference; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return StemComponents; }
        if (ExportSettings.IsVersionIncluded) { yield return Version; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return SourceMaterials; }
        if (ExportSettings.IsMediaIncluded) { yield return MediaItems; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return EnemyItems; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return SectionEnemyItems; }
    }
}
