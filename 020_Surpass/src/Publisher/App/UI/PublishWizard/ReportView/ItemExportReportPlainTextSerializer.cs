/*
 * Renders export reports as plain text. Each item gets a header line with its outcome, followed by
 * its errors indented, ordered by highest level first and then by message. All lines are joined
 * with platform newlines and returned as a UTF-8 stream positioned at its start, so an empty
 * report gives an empty stream.
 */
using System.Text;
using Surpass.ItemPorting;

namespace Surpass.Publisher.App.UI.PublishWizard.ReportView;

public class ItemExportReportPlainTextSerializer : IItemExportReportSerializer
{
    public MemoryStream Serialize(IEnumerable<ItemExportReport> report)
    {
        var rows = report.SelectMany(GetRows);
        var text = string.Join(Environment.NewLine, rows);

        return new MemoryStream(Encoding.UTF8.GetBytes(text));
    }

    private IEnumerable<string> GetRows(ItemExportReport report)
    {
        var result = $"Item \"{report.PublishId}\" - " + (report.IsSuccess ? "success" : "fail");
        return report.Errors
            .OrderByDescending(x => x.Level)
            .ThenBy(x => x.Message)
            .Select(x => $"  {x.Level}: \"{x.Message}\"")
            .Prepend(result);
    }
}
