/*
 * Maps item content choices onto spreadsheet export column flags. Every include flag is copied by
 * name, and only the name and id columns are derived from the item identifier type.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

internal static class MapSpreadsheetItemContentSettings
{
    /// <summary>
    /// Composite turns on both the name and the id columns. Name turns on only the name, Id only
    /// the id, and any other value turns on neither.
    /// </summary>
    public static Export.Spreadsheet.ExportSettings ToExportSettings(this ItemContent settings)
    {
        // The result supports with-expressions, so MapSpreadsheetPublishSettings can copy it with
        // tag groups added and leave these flags unchanged.
        return new Export.Spreadsheet.ExportSettings
        {
            IsNameIncluded = settings.ItemIdentifier == ItemIdentifierType.Name || settings.ItemIdentifier == ItemIdentifierType.Composite,
            IsIdIncluded = settings.ItemIdentifier == ItemIdentifierType.Id || settings.ItemIdentifier == ItemIdentifierType.Composite,
            IsSubjectRefIncluded = settings.IsSubjectRefIncluded,
            IsScoreIncluded = settings.IsScoreIncluded,
            IsScoreSettingsIncluded = settings.IsScoreSettingsIncluded,
            IsCitationsIncluded = settings.IsCitationsIncluded,
            IsTestFormEnemiesIncluded = settings.IsTestFormEnemiesIncluded,
            IsSectionEnemiesIncluded = settings.IsSectionEnemiesIncluded,
            IsVersionIncluded = settings.IsVersionIncluded,
            IsPurposeIncluded = settings.IsPurposeIncluded,
            IsQuestionTextIncluded = settings.IsQuestionTextIncluded,
            IsOptionLabelsIncluded = settings.IsOptionLabelsIncluded,
            IsAnswerOptionsIncluded = settings.IsAnswerOptionsIncluded,
            IsAnswerOptionsSettingsIncluded = settings.IsAnswerOptionsSettingsIncluded,
            IsCorrectAnsweIncluded = settings.IsCorrectAnsweIncluded,
            IsToolsIncluded = settings.IsToolsIncluded,
            IsMediaIncluded = settings.IsMediaIncluded,
            IsSourceMaterialIncluded = settings.IsSourceMaterialIncluded
        };
    }
}
