namespace Surpass.Export.Spreadsheet.Serialization;

/// <summary>
/// Writes rows into a spreadsheet file, one sheet per page name. The caller owns the stream.
/// </summary>
public interface ISpreadsheetSerializer
{
    (Stream Stream, string Extension) Serialize(IEnumerable<Row> rows);
}
