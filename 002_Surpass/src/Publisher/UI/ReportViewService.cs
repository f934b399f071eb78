/*
 * Writes a report to a file: the injected serializer turns the entries into a stream, which is
 * copied into a file that is created or overwritten.
 */
namespace Surpass.Publisher.UI;

public class ReportViewService<T> : IReportViewService<T>
{
	public ReportViewService(IReportSerializer<T> serializer)
	{
		_serializer = serializer;
	}

	public async Task SaveReportAsync(IEnumerable<T> report, string fileName)
	{
		using var stream = _serializer.Serialize(report);
		using var file = new FileStream(fileName, FileMode.Create);
		await stream.CopyToAsync(file).ConfigureAwait(false);
	}

	private readonly IReportSerializer<T> _serializer;
}
