/*
 * Writes a survey multiple-answer row: it keeps the MRQ response slots but overrides both header
 * and cell lists. Besides Correct Answer and Score, it also leaves out the score settings, Source
 * Material, Media and tool columns, so the Partial Score and Max Selections columns from RowMrq
 * never appear.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Same columns as <see cref="RowSurveyMcq"/>: a survey has no correct answer and no score.
/// </summary>
public record RowSurveyMrq : RowMrq
{
    /// <summary>
    /// Its own sheet name keeps survey rows apart from scored MRQ rows, whose columns differ.
    /// </summary>
    public override string PageName => "Survey MRQ";

    /// <summary>
    /// Same order as the base layout with the dropped columns taken out; it must stay in step with
    /// GetColumns here, not with the base class.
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

        // Right after the response slots comes Randomise Responses, since Correct Answer, Score
        // and score settings are skipped.
        if (ExportSettings.IsAnswerOptionsSettingsIncluded) { yield return "Randomise Responses"; }
        if (ExportSettings.IsCitationsIncluded) { yield return "Citations"; }
        if (ExportSettings.IsVersionIncluded) { yield return "Version"; }
        if (ExportSettings.IsPurposeIncluded) { yield return "Purpose"; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return "Enemy Items"; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return "Section Enemy Items"; }
        if (ExportSettings.IsIdIncluded) { yield return "Item Set ID"; }
        if (ExportSettings.IsNameIncluded) { yield return "Item Set"; }
    }

    /// <summary>
    /// The response slots are padded with empty cells up to MaxResponseCount, just as in the base
    /// layout.
    /// </summary>
    public override IEnumerable<string> GetColumns()
    {
        if (ExportSettings.IsIdIncluded) { yield return PublishId; }
        if (ExportSettings.IsNameIncluded) { yield return Name; }
        if (ExportSettings.IsSubjectRefIncluded) { yield return SubjectReference; }
        if (ExportSettings.IsQuestionTextIncluded) { yield return StemComponents; }

        for (int i = 1; i <= MaxResponseCount; i++)
        {
            var response = i <= Responses.Count ? Responses[i - 1] : null;
            if (ExportSettings.IsAnswerOptionsIncluded) { yield return response?.Content ?? string.Empty; }
            if (ExportSettings.IsOptionLabelsIncluded) { yield return response?.Label ?? string.Empty; }
        }

        if (ExportSettings.IsAnswerOptionsSettingsIncluded) { yield return Randomise.ToString(); }
        if (ExportSettings.IsCitationsIncluded) { yield return Citations; }
        if (ExportSettings.IsVersionIncluded) { yield return Version; }
        // Purpose is kept for surveys and falls back to "not supported" when WithQuestionColumns
        // left the flag false.
        if (ExportSettings.IsPurposeIncluded) { yield return IsPurposeSupported ? ItemPurpose : "not supported"; }
        if (ExportSettings.IsTestFormEnemiesIncluded) { yield return EnemyItems; }
        if (ExportSettings.IsSectionEnemiesIncluded) { yield return SectionEnemyItems; }
        if (ExportSettings.IsIdIncluded) { yield return ItemSet?.Id ?? string.Empty; }
        if (ExportSettings.IsNameIncluded) { yield return ItemSet?.Name ?? string.Empty; }
    }
}
