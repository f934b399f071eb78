/*
 * Turns the user's ExportExamsSettings into the exporter's ExportSettings, together with the given
 * anonymisation codes.
 */
using Surpass.ItemPorting.LawSchoolsHtml;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

internal static class MapExportSettings
{
	public static ExportSettings From(
		ExportExamsSettings settings,
		IEnumerable<AnonymisationCode> anonymisationCodes)
	{
		// Two flags are inverted: HideItemGeneralInfo becomes ShowItemGeneralInfo, and
		// IsExamsGrouping false gives one file per test.
		return new ExportSettings
		{
			CandidateDetailsStyle = settings.CandidateDetailsStyle,
			AnonymisationCodes = anonymisationCodes,
			ShowAwardedMarks = settings.ShowAwardedMarks,
			ShowCorrectAnswers = settings.ShowCorrectAnswers,
			SuppressComputerMarkedItems = settings.HideComputerMarkedItems,
			ShowItemGeneralInfo = !settings.HideItemGeneralInfo,
			SeparateFilesPerTest = !settings.IsExamsGrouping
		};
	}
}
