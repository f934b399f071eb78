/*
 * Builds one spreadsheet row for items on the "Other Types" page. GetHeaders and GetColumns check
 * the same ExportSettings flags in the same order, so each value lands under its header. The Type
 * column always comes first, and the item set ID and name always come last. A field the item does
 * not support still fills its cell, with "not supported", so the row stays as wide as the headers.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Creates a row for an item of any other type
/// </summary>
public record OtherTypeItemRow : RowQuestion
{
    /// <summary>
    /// Defaults to empty, and it is written as the first cell whatever the settings say.
    /// </summary>
    public string Type { get; init; } = string.Empty;
    public override string PageName => "Other Types";

    /// <summary>
    /// The order here must match GetColumns exactly, so any new column has to be added at the same
    /// position in both methods.
    /// </summary>
    public override IEnumerable<string> GetHeaders()
    {
        yield return "Type";

        if (ExportSettings.IsIdIncluded) { yield return "ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Name"; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return "Subject Ref"; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return "Stem"; }
        if (ExportSettings.IsScoreIncluded) { yield return "Score"; }
        if (ExportSettings.IsCitationsIncluded) { yield return "Citations"; }
        if (ExportSettings.IsVersionIncluded) { yield return "Version"; }
        if (ExportSettings.IsPurposeIncluded) { yield return "Purpose"; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return "Source Material"; }
        if (ExportSettings.IsMediaIncluded) { yield return "Media"; }
        // Adds one header per entry of AllToolsTypes, in that order, which the tool cells in
        // GetColumns follow.
        if (ExportSettings.IsToolsIncluded) { foreach(var toolType in AllToolsTypes) yield return toolType; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return "Enemy Items"; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return "Section Enemy Items"; }

        // The item set columns reuse the ID and Name flags but sit after the enemy columns, not
        // beside the item's own ID and Name.
        if (ExportSettings.IsIdIncluded) { yield return "Item Set ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Item Set"; }
    }

    public override IEnumerable<string> GetColumns()
    {
        yield return Type;

        if (ExportSettings.IsIdIncluded) { yield return PublishId; }
        if (ExportSettings.IsNameIncluded) { yield return Name; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return SubjectReference; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return StemComponents; }
        if (ExportSettings.IsScoreIncluded) { yield return IsScoreSupported ? Score : "not supported"; }
        if (ExportSettings.IsCitationsIncluded) { yield return Citations; }
        if (ExportSettings.IsVersionIncluded) { yield return Version; }
        if (ExportSettings.IsPurposeIncluded) { yield return IsPurposeSupported ? ItemPurpose : "not supported"; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return IsSourceMaterialsSupported ? SourceMaterials : "not supported"; }
        if (ExportSettings.IsMediaIncluded) { yield return IsMediaItemsSupported ? MediaItems : "not supported"; }

        if (ExportSettings.IsToolsIncluded)
        {
            if (!IsToolsSupported)
            {
                // Writes one placeholder per tool type so the tools block keeps its width: with
                // three tool types, that is three "not supported" cells.
                foreach (var type in AllToolsTypes) { yield return "not supported"; }
            }
            else
            {
                foreach (var toolType in AllToolsTypes)
                {
                    // Takes the label of the first tool whose Type matches, so later duplicates
                    // are ignored; no match or a null label leaves the cell empty.
                    yield return Tools.FirstOrDefault(x => x.Type == toolType)?.Label ?? string.Empty;
                }
            }
        }
        
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return EnemyItems; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return SectionEnemyItems; }
        
        // A null ItemSet gives empty cells rather than dropping columns.
        if (ExportSettings.IsIdIncluded) { yield return ItemSet?.Id ?? string.Empty; }
        if (ExportSettings.IsNameIncluded) { yield return ItemSet?.Name ?? string.Empty; }
    }
}
