using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Maps one worksheet row to an item; headers[i] names the cell in column i + 1.
/// </summary>
public interface IRowMapper<T> where T : Item
{
    T Map(IList<string> headers, IXLRow row);
}
