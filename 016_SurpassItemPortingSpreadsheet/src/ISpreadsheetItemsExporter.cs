/*
 * Defines the contract for exporting item content to a spreadsheet, yielding an ExportResult, with
 * optional cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Spreadsheet;

public interface ISpreadsheetItemsExporter
{
  Task<ExportResult> ExportAsync(IEnumerable<Item> items, CancellationToken cancellationToken = default);
}
