/*
 * Turns the spreadsheet ItemContent choices into the spreadsheet exporter's ExportSettings. Every
 * flag is copied unchanged except the item identifier choice, which is spread over two flags.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

internal static class MapSpreadsheetItemContentSettings
{
	public static Surpass.ItemPorting.Spreadsheet.ExportSettings ToExportSettings(this ItemContent settings)
	{
		// ItemIdentifier picks the identifier columns: Name sets only IsNameIncluded, Id sets only
		// IsIdIncluded, and Composite sets both. Any other value leaves both false. Callers extend
		// the result with with expressions.
		return new Surpass.ItemPorting.Spreadsheet.ExportSettings
		{
			IsNameIncluded = settings.ItemIdentifier is ItemIdentifierType.Name or ItemIdentifierType.Composite,
			IsIdIncluded = settings.ItemIdentifier is ItemIdentifierType.Id or ItemIdentifierType.Composite,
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
			IsSourceMaterialIncluded = settings.IsSourceMaterialIncluded,
		};
	}
}
