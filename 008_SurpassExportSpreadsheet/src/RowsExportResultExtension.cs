/*
 * Merges two row export results into one. Rows are appended in order. Reports are regrouped by
 * PublishId. Assets are concatenated, and a null asset list on one side yields the other side's
 * list, or null if both are null.
 */
namespace Surpass.Export.Spreadsheet;

internal static class RowsExportResultExtension
{
    public static RowsExportResult Concat(this RowsExportResult source, RowsExportResult rowsExportResult)
    {
        var concatedRows = source.Rows.Concat(rowsExportResult.Rows);
        // Reports are merged per id: two reports for PublishId 7 with errors {A,B} and {B,C}
        // become one report with {A,B,C}. The sequences are lazy LINQ, so they run again on each
        // enumeration.
        var concatedErrors = source.Report.Concat(rowsExportResult.Report)
            .GroupBy(x => x.PublishId)
            .Select(group => new ItemExportReport(group.Key, group.SelectMany(report => report.Errors).Distinct()));
        var concatedAssets = source.Assets == null ? rowsExportResult.Assets
            : rowsExportResult.Assets == null ? source.Assets
            : source.Assets.Concat(rowsExportResult.Assets);
        return new RowsExportResult(concatedRows, concatedErrors, concatedAssets);
    }
}
