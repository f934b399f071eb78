/*
 * Merges two export results into one.
 */
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet
{
    internal static class RowsExportResultExtension
    {
        public static RowsExportResult Concat(this RowsExportResult source, RowsExportResult rowsExportResult)
        {
            // Rows and assets are appended, with source first. Reports sharing a PublishId
            // collapse into one whose errors are the Distinct union. For example, item 5 with no
            // errors from tags and one warning from content becomes a single report with that
            // warning.
            return new RowsExportResult(
                rows: source.Rows.Concat(rowsExportResult.Rows),
                report: source.Report
                    .Concat(rowsExportResult.Report)
                    .GroupBy(x => x.PublishId)
                    .Select(group => new ItemExportReport(
                        group.Key, group.SelectMany(report => report.Errors).Distinct())),
                assets: source.Assets.Concat(rowsExportResult.Assets));
        }
    }
}
