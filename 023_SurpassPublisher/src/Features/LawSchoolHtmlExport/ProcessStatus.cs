/*
 * Status of each export stage (fetching, exporting, packaging) inside an export progress report.
 */
namespace Surpass.Publisher.Features.LawSchoolHtmlExport;

public enum ProcessStatus
{
	NotStarted,
	InProgress,
	Completed
}
