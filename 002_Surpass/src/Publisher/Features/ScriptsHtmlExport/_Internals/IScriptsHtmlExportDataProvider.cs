/*
 * Data source for HTML script export that loads one TestResult by keycode filter and lists the
 * keycodes matching a date range filter.
 */
using System.Threading;
using System.Threading.Tasks;
using Surpass.Export.ExamsHtml;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

public interface IScriptsHtmlExportDataProvider
{
    public Task<TestResult> GetTestResultAsync(ExamKeycodeFilter filter, CancellationToken ct);

    public Task<string[]> GetTestsKeycodesAsync(ExamsDateRangeFilter dataFilter, CancellationToken ct);
}
