using System.Text.Json;
using Microsoft.Extensions.Logging;
using Surpass.Export.ExamsHtml;

namespace Surpass.Publisher;

/// <summary>
/// The exam export messages of LoggerExtensions, apart because they name the exams HTML types.
/// </summary>
internal static partial class LoggerExtensions
{
	public static void ExamsFetchedAfterFiltering(this ILogger logger, IEnumerable<TestResult> results)
	{
		logger.LogInformation("Exams returned after filtering by local date: keycodes=[{keycodes}]", string.Join(", ", results.Select(x => x.Keycode)));
	}

	public static void StartingToExportExams(this ILogger logger, Surpass.Export.ExamsHtml.ExportSettings exportSettings)
	{
		string settings = JsonSerializer.Serialize(exportSettings, _serializerOptions);
		logger.LogInformation("Starting to export exams to HTML with settings: {exportSettings}", settings);
	}
}
