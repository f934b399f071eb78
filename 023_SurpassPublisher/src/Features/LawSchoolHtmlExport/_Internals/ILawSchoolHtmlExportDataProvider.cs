/*
 * Data source for the export: one test result per keycode filter, or all keycodes that match a
 * date-range filter.
 */
using Surpass.ItemPorting;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

public interface ILawSchoolHtmlExportDataProvider
{
	Task<TestResult> GetTestResultAsync(
		LawSchoolExamKeycodeFilter filter,
		CancellationToken ct);

	Task<string[]> GetTestsKeycodesAsync(
		LawSchoolExamsDateRangeFilter dataFilter,
		CancellationToken ct);
}
