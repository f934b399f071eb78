/*
 * Writes item import reports as CSV into a new memory stream. Lines are built first, then written
 * as UTF-8 with a byte order mark, and the stream is rewound so the caller can read it from the
 * start. Each field is quoted only when it needs to be.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public class ItemImportReportCsvSerializer : IReportSerializer<ItemImportReport>
{
    private static readonly string[] _headers = ["Item Name", "Surpass ID", "Import Status", "Notes"];
    private const char _separator = ',';

    public MemoryStream Serialize(IEnumerable<ItemImportReport> reports)
    {
        var contentLines = BuildCsvLines(reports);

        var stream = new MemoryStream();

        WriteCsvLinesToStream(stream, contentLines);

        return stream;
    }

    private static IEnumerable<string> BuildCsvLines(IEnumerable<ItemImportReport> reports)
    {
        // The first line names the separator for spreadsheet programs that read a sep= hint; the
        // header row follows.
        var lines = new List<string>()
        {
            $"sep={_separator}",
            string.Join(_separator, _headers.Select(EscapeCsv))
        };

        foreach (var report in reports)
        {
            // A null Notes becomes an empty field, and a null name, id or status becomes an empty
            // string in EscapeCsv.
            var values = new[] { report.Name, report.Id?.ToString()!, report.Status!, NotesToMultiline(report.Notes ?? []) };

            lines.Add(string.Join(_separator, values.Select(EscapeCsv)));
        }

        return lines;
    }

    private static void WriteCsvLinesToStream(MemoryStream stream, IEnumerable<string> contentLines)
    {
        // leaveOpen keeps the returned stream usable after the writer is disposed.
        using var writer = new StreamWriter(stream, encoding: new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: true), leaveOpen: true);

        // Lines are joined with the platform newline, with none after the last line.
        writer.Write(
            string.Join(Environment.NewLine, contentLines)
        );

        writer.Flush();
        stream.Seek(0, SeekOrigin.Begin);
    }

    private static string EscapeCsv(string str)
    {
        str ??= string.Empty;

        // Example: He said "hi" contains a quote, so it becomes "He said ""hi""" with the inner
        // quotes doubled.
        var needsEscaping = str.IndexOfAny([_separator, '"', '\n', '\r']) >= 0;

        return needsEscaping
            ? $@"""{str.Replace(@"""", @"""""")}"""
            : str;
    }

    private static string NotesToMultiline(IEnumerable<ReportNote> errors)
    {
        // Notes are joined with a semicolon, a space and a newline, so a cell with two or more
        // notes always contains a newline and EscapeCsv quotes it.
        return string.Join("; \n", errors.Select(e => e.Message ?? string.Empty));
    }
}
