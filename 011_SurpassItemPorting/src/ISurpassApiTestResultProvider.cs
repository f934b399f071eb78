/*
 * Declares an asynchronous lookup of a TestResult by keycode, narrowed by a filter.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Export.ExamsHtml;

public interface ISurpassApiTestResultProvider
{
	Task<TestResult> GetTestResultAsync(string keycode, SurpassApiTestResultFilter filter, CancellationToken ct);
}
