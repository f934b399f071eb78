/*
 * Writes export reports as UTF-8 plain text. Each item gets a header line with its PublishId and
 * success or fail. Below it come its errors, indented, sorted by descending level and then by
 * message. The rows of all items are joined with the platform newline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Surpass.ItemPorting;

namespace Surpass.Publisher.UI.Views._PublishReportInternals;

public class ItemExportReportPlainTextSerializer : IItemExportReportSerializer
{
  public MemoryStream Serialize(IEnumerable<ItemExportReport> report)
  {
    var rows = report.SelectMany(GetRows);
    var content = string.Join(Environment.NewLine, rows);
    return new MemoryStream(Encoding.UTF8.GetBytes(content));
  }

  private IEnumerable<string> GetRows(ItemExportReport report)
  {
    var messageHeader = $"Item \"{report.PublishId}\" - {(report.IsSuccess ? "success" : "fail")}";
    // For example, a failed item with a lower-level message "b" and a higher-level message "a"
    // yields: Item "7" - fail, then the "a" line, then the "b" line.
    return report.Errors
      .OrderByDescending(x => x.Level)
      .ThenBy(x => x.Message)
      .Select(x => $"  {x.Level}: \"{x.Message}\"")
      .Prepend(messageHeader);
  }
}
