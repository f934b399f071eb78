/*
 * Defines the contract for exporting the tags of a set of items to a spreadsheet, with optional
 * cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.Spreadsheet;

public interface ISpreadsheetItemTagsExporter
{
  Task<ExportResult> ExportAsync(IEnumerable<Item> items, CancellationToken cancellationToken = default);
}
