/*
 * Builds the exams HTML export settings from the publisher's settings and the given anonymisation
 * codes, copying most flags directly. The hide flags for item general info and for grouping are
 * inverted, so grouping exams turns off separate files per test.
 */
using Surpass.Export.ExamsHtml;

using ExamsExportSettings = Surpass.Export.ExamsHtml.ExportSettings;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

internal static class MapExportSettings
{
    public static ExamsExportSettings From(ExportExamsSettings settings, IEnumerable<AnonymisationCode> anonymisationCodes) => new()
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
