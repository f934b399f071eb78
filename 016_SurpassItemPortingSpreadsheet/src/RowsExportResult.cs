/*
 * Holds the outcome of one export pass: the rows to serialize, a report per item, and any extra
 * files to package.
 */
using Surpass.ItemPorting.Packaging;
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.Spreadsheet
{
    public record RowsExportResult
    {
        public RowsExportResult(IEnumerable<Row> rows, IEnumerable<ItemExportReport> report)
        {
            Rows = rows;
            Report = report;
        }

        public RowsExportResult(IEnumerable<Row> rows, IEnumerable<ItemExportReport> report, IEnumerable<FileEntry> assets) : this(rows, report)
        {
            Assets = assets;
        }

        public IEnumerable<Row> Rows { get; }

        public IEnumerable<ItemExportReport> Report { get; }

        /// <summary>
        /// Defaults to an empty array when the two-argument constructor is used, so Concat and the
        /// base exporter can enumerate it without null checks.
        /// </summary>
        public IEnumerable<FileEntry> Assets { get; } = Array.Empty<FileEntry>();
    }
}
