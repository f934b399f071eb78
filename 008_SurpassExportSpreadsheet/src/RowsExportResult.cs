using System;
using System.Collections.Generic;
using Surpass.Export.Packaging;

namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Represents a list of 'spreadsheet rows' that, along with <see cref="Assets"/>,
/// will need to be written to a file in a particular format.
/// </summary>
/// <remarks>
/// The assets list may be null or empty, but in all other cases you should not expect
/// any member to be null.
/// </remarks>
public record RowsExportResult
{
    /// <summary>
    /// Leaves Assets as its initializer's empty array, so this overload never yields null Assets.
    /// </summary>
    public RowsExportResult(IEnumerable<Row> rows, IEnumerable<ItemExportReport> report)
    {
        Rows = rows;
        Report = report;
    }

    public RowsExportResult(IEnumerable<Row> rows, IEnumerable<ItemExportReport> report, IEnumerable<FileEntry> assets)
        : this(rows, report)
    {
        // Runs after the chained constructor and replaces the empty default. A null argument is
        // stored as null, which is why Assets may be null.
        Assets = assets;
    }

    /// <summary>
    /// Some rows that need to be written as part of a spreadsheet.
    /// </summary>
    public IEnumerable<Row> Rows { get; }

    /// <summary>
    /// A list of the items that were exported.
    /// </summary>
    public IEnumerable<ItemExportReport> Report { get; }

    /// <summary>
    /// A list of <see cref="FileEntry"/> that is supposed to point to files that
    /// were exported along with <see cref="Rows"/>.
    /// </summary>
    public IEnumerable<FileEntry> Assets { get; } = Array.Empty<FileEntry>();
}
