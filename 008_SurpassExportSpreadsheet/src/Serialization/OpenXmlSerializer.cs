/*
 * Writes export rows into an in-memory xlsx workbook with the Open XML SDK. Rows are grouped by
 * PageName into one sheet per page. Each sheet has a header row taken from the page's first row,
 * then one row of string cells per row. Sheets are written in _pageOrder order, and a page whose
 * name is not in that list is built but never added. With no rows at all, a single empty sheet
 * named "none" is written. The stream is returned rewound and open, and the caller owns it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Surpass.Export.Spreadsheet.Serialization;

public class OpenXmlSerializer : ISpreadsheetSerializer
{
    /// <summary>
    /// Sets the order of the sheets in the workbook and lists the only page names that are written
    /// to it.
    /// </summary>
    private readonly string[] _pageOrder = ["MCQ", "MRQ", "EitherOr", "Other Types", "Survey MCQ", "Survey MRQ", "ItemSet", "Tags"];

    public (Stream Stream, string Extension) Serialize(IEnumerable<Row> rows)
    {
        var memoryStream = new MemoryStream();
        var document = SpreadsheetDocument.Create(memoryStream, SpreadsheetDocumentType.Workbook);

        var workbookPart = document.AddWorkbookPart();
        workbookPart.Workbook = new Workbook();

        var sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());

        var sheetData = CreateSheets(rows);

        if (sheetData.Any())
        {
            // SheetId counts only the sheets actually added, so if "MCQ" and "Tags" are the only
            // pages they get ids 1 and 2.
            UInt32Value sheetId = 1;
            foreach (var key in _pageOrder)
            {
                if (!sheetData.ContainsKey(key)) continue;
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(sheetData[key]);
                var sheet = new Sheet
                {
                    Id = document.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId, Name = key
                };
                sheetId++;
                sheets.Append(sheet);
            }
        }
        else
        {
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(new SheetData());
            sheets.Append(new Sheet
                { Id = document.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "none" });
        }

        // Disposing the document flushes the package into memoryStream, so it must happen before
        // the rewind, or the returned bytes would be incomplete.
        document.Dispose();

        // Rewinds the stream so the caller reads the package from its first byte.
        memoryStream.Position = 0;

        return (memoryStream, "xlsx");
    }

    private Dictionary<string, SheetData> CreateSheets(IEnumerable<Row> rows)
    {
        var sheets = new Dictionary<string, SheetData>();
        var pages = rows.GroupBy(r => r.PageName);
        foreach (var page in pages)
        {
            var sheet = CreateSheetData(page);
            sheets.Add(page.Key, sheet);
        }

        return sheets;
    }

    private SheetData CreateSheetData(IEnumerable<Row> rows)
    {
        var sheetData = new SheetData();

        // The rows are materialized once because they are read twice, once for the headers and
        // once for the data rows.
        var rowList = rows.ToList();
        AppendHeaders(sheetData, rowList);
        AppendColumns(sheetData, rowList);

        return sheetData;
    }

    private void AppendHeaders(SheetData sheetData, IEnumerable<Row> rows)
    {
        // The headers of the first row stand for the whole page. GroupBy never yields an empty
        // group, so First() has a row here.
        sheetData.Append(CreateRow(rows.First().GetHeaders()));
    }

    private void AppendColumns(SheetData sheetData, IEnumerable<Row> rows)
    {
        foreach (var row in rows)
        {
            sheetData.Append(CreateRow(row.GetColumns()));
        }
    }

    private DocumentFormat.OpenXml.Spreadsheet.Row CreateRow(IEnumerable<string> columns)
    {
        try
        {
            var row = new DocumentFormat.OpenXml.Spreadsheet.Row();
            // Every value is written as a string cell, so numbers and dates appear in the sheet as
            // text.
            foreach (var column in columns)
                row.Append(new Cell
                    { CellValue = new CellValue(column), DataType = CellValues.String });

            return row;
        }
        catch (Exception)
        {
            throw;
        }
    }
}
