using System.Text;

namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public class ItemImportReportCsvSerializer : IReportSerializer<ItemImportReport>
{
  private const char _separator = ',';
  private static readonly string[] _headers = ["Item Name", 
                                                "Surpass ID",
                                                "Import Status",
                                                "Notes"];

  /// <summary>
  /// Returns the stream rewound to position 0 and still open, so the caller owns it and must
  /// dispose it.
  /// </summary>
  public MemoryStream Serialize(IEnumerable<ItemImportReport> reports)
  {
    var csvLines = BuildCsvLines(reports);

    var stream = new MemoryStream();

    WriteCsvLinesToStream(stream, csvLines);

    return stream;
  }

  private static IEnumerable<string> BuildCsvLines(IEnumerable<ItemImportReport> reports)
  {
    // The "sep=" line must come before the header so Excel reads it as a directive rather than as
    // data.
    var csv = new List<string>()
    {
      $"sep={_separator}", //Specify the separator to be used when opening the file in Excel for Windows
      string.Join(_separator, _headers.Select(EscapeCsv)),
    };

    foreach(var report in reports)
    {
      // A null Id becomes an empty cell through EscapeCsv, and null Notes become an empty cell
      // too.
      string[] itemArray = [report.Name, report.Id?.ToString()!, report.Status, NotesToMultiline(report.Notes ?? [])];
      
      csv.Add(string.Join(_separator, itemArray.Select(EscapeCsv)));
    }

    return csv;
  }

  private static void WriteCsvLinesToStream(MemoryStream stream, 
                                            IEnumerable<string> contentLines)
  {
    // The UTF-8 byte order mark lets Excel detect the encoding; leaveOpen keeps disposing the
    // writer from closing the returned stream.
    using (var writer = new StreamWriter(stream, 
                             encoding: new UTF8Encoding(encoderShouldEmitUTF8Identifier: true), 
                             bufferSize: -1,
                             leaveOpen: true))//We want to leave the stream open so the caller can read it later
    {
      // Lines are joined without a trailing newline, so the last row ends the file.
      writer.Write(string.Join(Environment.NewLine, contentLines));
      writer.Flush();
      // The seek has to follow Flush, otherwise buffered bytes would be written after the rewind.
      stream.Seek(0, SeekOrigin.Begin);//Set the position within the stream (current position defines where data will be written to). Return to the starting position
    }
  }

  private static string EscapeCsv(string str)
  {
    var value = str ?? string.Empty;
    const char delimiter = '\"'; //For strings that contain some special characters we need to enclose the entire string with a delimiter
    char[] charactersThatMustBeQuoted = ['\"', '\n', '\r', ',']; //Delimiters and newline characters need to be treated differently

    // For example, say "hi", becomes "say ""hi""," when wrapped in quotes.
    if (value.IndexOfAny(charactersThatMustBeQuoted) >= 0) return delimiter + value.Replace("\"", "\"\"") + delimiter; //Double up delimiters before returning the value;

    return value;
  }

  /// <summary>
  /// Each note break contains a newline, so any report with two or more notes always gets a quoted
  /// Notes cell.
  /// </summary>
  private static string NotesToMultiline(IEnumerable<ReportNote> errors) => string.Join("; \n", errors.Select(e => e.Message ?? string.Empty));
}
