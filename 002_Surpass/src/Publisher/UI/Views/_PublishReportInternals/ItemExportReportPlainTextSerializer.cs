/*
 * Renders export reports as UTF-8 plain text: a line per item with its publish id and success or
 * fail, then its errors indented by two spaces, all lines joined by the platform newline.
 */
using System.Text;
using Surpass.Export;

namespace Surpass.Publisher.UI.Views._PublishReportInternals;

public class ItemExportReportPlainTextSerializer : IReportSerializer<ItemExportReport>
{
	public MemoryStream Serialize(IEnumerable<ItemExportReport> report)
	{
		var rows = report.SelectMany(GetRows);
		var content = string.Join(Environment.NewLine, rows);

		return new MemoryStream(Encoding.UTF8.GetBytes(content));
	}

	private IEnumerable<string> GetRows(ItemExportReport report)
	{
		var result = $"Item \"{report.PublishId}\" - {(report.IsSuccess ? "success" : "fail")}";

		// Errors are listed highest Level first, then by message, for example Item "42" - fail
		// followed by   Error: "message".
		return report.Errors
			.OrderByDescending(x => x.Level)
			.ThenBy(x => x.Message)
			.Select(x => $"  {x.Level}: \"{x.Message}\"")
			.Prepend(result);
	}
}
