/*
 * Spreadsheet export options: one flag per column group, plus the tag group selection.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// The columns of the item sheets and the tag groups of the Tags sheet.
/// </summary>
public record ExportSettings
{
    /// <summary>
    /// Each flag is false unless set, so an object built without initializers turns every one of
    /// these options off.
    /// </summary>
    public bool IsNameIncluded { get; init; }
    public bool IsIdIncluded { get; init; }
    public bool IsSubjectRefIncluded { get; init; }
    public bool IsScoreIncluded { get; init; }
    public bool IsScoreSettingsIncluded { get; init; }
    public bool IsCitationsIncluded { get; init; }
    public bool IsTestFormEnemiesIncluded { get; init; }
    public bool IsSectionEnemiesIncluded { get; init; }
    public bool IsVersionIncluded { get; init; }
    public bool IsPurposeIncluded { get; init; }
    public bool IsQuestionTextIncluded { get; init; }
    public bool IsOptionLabelsIncluded { get; init; }
    public bool IsAnswerOptionsIncluded { get; init; }
    public bool IsAnswerOptionsSettingsIncluded { get; init; }
    public bool IsCorrectAnsweIncluded { get; init; }
    public bool IsToolsIncluded { get; init; }
    public bool IsMediaIncluded { get; init; }
    public bool IsSourceMaterialIncluded { get; init; }

    /// <summary>
    /// Starts as a new instance, so readers can use it without a null check when a caller does not
    /// set it.
    /// </summary>
    public TagGroupsExportSettings TagGroups { get; init; } = new();
}
