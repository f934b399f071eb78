/*
 * Lays out a scored option question as a fixed run of cells: the item fields, then one slot per
 * response, then the answer, score and shared columns, and finally the item-set ID and name. The
 * number of slots comes from MaxResponseCount and not from the row's own responses, so rows of one
 * sheet line up. Subclasses change only the correct-answer text and the score-setting columns
 * through the virtual members.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// The sheet layout of the scored option questions. GetHeaders and GetColumns test the same
/// settings in the same order, so a change to one must be made to the other.
/// </summary>
public abstract record RowOptionsChoiceQuestion<T> : RowQuestion, IOptionsChoiceQuestionMaxResponseCount
    where T : ResponseData
{
    /// <summary>
    /// Responses in sheet order; response i fills slot i, so the first response goes under the
    /// first response header.
    /// </summary>
    public List<T> Responses { get; init; } = [];

    /// <summary>
    /// The number of response slots written. Responses past this count are not written, a value of
    /// 0 writes no response columns, and every row on one sheet needs the same value for the
    /// columns to align.
    /// </summary>
    public int MaxResponseCount { get; set; }

    /// <summary>
    /// The letter of the correct response.
    /// </summary>
    public string Correct { get; init; } = string.Empty;

    /// <summary>
    /// The base class writes Correct as it is; RowMrq overrides this to list several answers.
    /// </summary>
    protected virtual string CorrectAnswer => Correct;

    /// <summary>
    /// Empty by default, so with IsScoreSettingsIncluded on, a type without settings adds no
    /// columns; an override must pair with GetScoreSettingsColumns.
    /// </summary>
    protected virtual IEnumerable<string> GetScoreSettingsHeaders() => [];

    protected virtual IEnumerable<string> GetScoreSettingsColumns() => [];

    /// <summary>
    /// With MaxResponseCount 3 and both the answer-option and label flags on, the loop yields six
    /// headers, "Response " plus the header name of slots 1, 2 and 3, each followed by its " Label"
    /// header.
    /// </summary>
    public override IEnumerable<string> GetHeaders()
    {
        if (ExportSettings.IsIdIncluded) { yield return "ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Name"; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return "Subject Ref"; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return "Stem"; }

        for (int i = 1; i <= MaxResponseCount; i++)
        {
            string header = ResponseHelper.GetHeaderName(i);
            if (ExportSettings.IsAnswerOptionsIncluded) { yield return "Response " + header; }
            if (ExportSettings.IsOptionLabelsIncluded) { yield return "Response " + header + " Label"; }
        }

        if (ExportSettings.IsCorrectAnsweIncluded) { yield return "Correct Answer"; }
        if (ExportSettings.IsAnswerOptionsSettingsIncluded) { yield return "Randomise Responses"; }
        if (ExportSettings.IsScoreIncluded) { yield return "Score"; }
        if (ExportSettings.IsScoreSettingsIncluded) { foreach (var header in GetScoreSettingsHeaders()) yield return header; }
        if (ExportSettings.IsCitationsIncluded) { yield return "Citations"; }
        if (ExportSettings.IsVersionIncluded) { yield return "Version"; }
        if (ExportSettings.IsPurposeIncluded) { yield return "Purpose"; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return "Source Material"; }
        if (ExportSettings.IsMediaIncluded) { yield return "Media"; }
        // One header per entry of AllToolsTypes, in the same order that GetToolsColumns fills the
        // cells.
        if (ExportSettings.IsToolsIncluded) { foreach (var toolType in AllToolsTypes) yield return toolType; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return "Enemy Items"; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return "Section Enemy Items"; }
        // The item-set ID and name columns reuse the ID and Name flags, so they appear only when
        // those flags are on.
        if (ExportSettings.IsIdIncluded) { yield return "Item Set ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Item Set"; }
    }

    public override IEnumerable<string> GetColumns()
    {
        if (ExportSettings.IsIdIncluded) { yield return PublishId; }
        if (ExportSettings.IsNameIncluded) { yield return Name; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return SubjectReference; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return StemComponents; }

        // Slots past the row's last response are empty cells, so the columns stay aligned.
        for (int i = 1; i <= MaxResponseCount; i++)
        {
            // With 2 responses and MaxResponseCount 3, slot 3 gets null and writes empty content
            // and label cells.
            var response = i <= Responses.Count ? Responses[i - 1] : null;
            if (ExportSettings.IsAnswerOptionsIncluded) { yield return response?.Content ?? string.Empty; }
            if (ExportSettings.IsOptionLabelsIncluded) { yield return response?.Label ?? string.Empty; }
        }

        if (ExportSettings.IsCorrectAnsweIncluded) { yield return CorrectAnswer; }
        if (ExportSettings.IsAnswerOptionsSettingsIncluded) { yield return Randomise.ToString(); }
        // A survey question, or any row where WithQuestionColumns found no question, writes "not
        // supported" here instead of a score.
        if (ExportSettings.IsScoreIncluded) { yield return IsScoreSupported ? Score : "not supported"; }
        if (ExportSettings.IsScoreSettingsIncluded) { foreach (var column in GetScoreSettingsColumns()) yield return column; }
        if (ExportSettings.IsCitationsIncluded) { yield return Citations; }
        if (ExportSettings.IsVersionIncluded) { yield return Version; }
        if (ExportSettings.IsPurposeIncluded) { yield return IsPurposeSupported ? ItemPurpose : "not supported"; }
        if (ExportSettings.IsSourceMaterialIncluded) { yield return SourceMaterials; }
        if (ExportSettings.IsMediaIncluded) { yield return MediaItems; }
        // Gives one cell per tool type, holding the item's label for that type or an empty cell.
        if (ExportSettings.IsToolsIncluded) { foreach (var tool in GetToolsColumns()) yield return tool; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return EnemyItems; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return SectionEnemyItems; }
        // A null ItemSet gives empty cells, so an item outside a set keeps the column count.
        if (ExportSettings.IsIdIncluded) { yield return ItemSet?.Id ?? string.Empty; }
        if (ExportSettings.IsNameIncluded) { yield return ItemSet?.Name ?? string.Empty; }
    }
}
