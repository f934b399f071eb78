/*
 * Writes rows into an in-memory xlsx workbook with one worksheet per page name, placed in the
 * fixed order of _pageOrder. Rows are grouped by PageName. Each group becomes a SheetData whose
 * first row holds the headers of the group's first row, followed by each row's column values as
 * string cells. With no rows at all, a single empty sheet is written so the workbook still has a
 * sheet. The returned stream is rewound and owned by the caller.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Surpass.ItemPorting.Spreadsheet.Serialization;

public class OpenXmlSerializer : ISpreadsheetSerializer
{
    public (Stream ContentStream, string Extension) Serialize(IEnumerable<Row> rows)
    {
        var stream = new MemoryStream();
        using (var spreadsheetDocument = SpreadsheetDocument.Create(stream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
        {
            var workbookPart = spreadsheetDocument.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            // The Sheets element lists the worksheets. Each Sheet links to its WorksheetPart by
            // relationship id.
            var sheets = spreadsheetDocument.WorkbookPart!.Workbook.AppendChild(new Sheets());
            var sheetDataByPageName = CreateSheets(rows);
            
            if (sheetDataByPageName.Any())
            {
                // Sheet ids count only the sheets actually emitted. For example, if only "MRQ" and
                // "Tags" have rows, they get ids 1 and 2.
                UInt32Value sheetId = 1;
                // Pages are emitted in _pageOrder order, not in row order. A group whose page name
                // is not in _pageOrder gets no sheet.
                foreach (var pageName in _pageOrder)
                {
                    if (sheetDataByPageName.ContainsKey(pageName))
                    {
                        var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                        worksheetPart.Worksheet = new Worksheet(sheetDataByPageName[pageName]);
                        var sheet = new Sheet
                        {
                            Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                            SheetId = sheetId++,
                            Name = pageName
                        };
                        sheets.Append(sheet);
                    }
                }
            }
            else
            {
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());
                sheets.Append(new Sheet
                {
                    Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = "none"
                });
            }

            // Disposing the document saves the package into the memory stream. This must happen
            // before the stream is rewound and returned.
            spreadsheetDocument.Dispose();
        }

        // Rewind so the caller reads the workbook from its first byte.
        stream.Position = 0;
        return (stream, "xlsx");
    }

    private Dictionary<string, SheetData> CreateSheets(IEnumerable<Row> rows)
    {
        var dictionary = new Dictionary<string, SheetData>();
        
        // GroupBy never yields an empty group, so AppendHeaders can safely call First. Rows keep
        // their original order within a page.
        foreach (var group in rows.GroupBy(r => r.PageName))
        {
            var sheetData = CreateSheetData(group);
            dictionary.Add(group.Key, sheetData);
        }
        
        return dictionary;
    }

    private SheetData CreateSheetData(IEnumerable<Row> rows)
    {
        var sheetData = new SheetData();
        var rowsList = rows.ToList();
        
        AppendHeaders(sheetData, rowsList);
        AppendColumns(sheetData, rowsList);
        
        return sheetData;
    }

    /// <summary>
    /// Sheet order in the workbook. It also decides which page names get a sheet at all.
    /// </summary>
    private readonly string[] _pageOrder = new[] { "MCQ", "MRQ", "EitherOr", "Other Types", "Survey MCQ", "Survey MRQ", "ItemSet", "Tags" };

    private void AppendHeaders(SheetData sheetData, IEnumerable<Row> rows)
    {
        // Headers come only from the first row of the page. Later rows are assumed to share that
        // layout.
        var headers = rows.First().GetHeaders();
        sheetData.Append(CreateRow(headers));
    }

    private void AppendColumns(SheetData sheetData, IEnumerable<Row> rows)
    {
        foreach (var row in rows)
        {
            var columns = row.GetColumns();
            sheetData.Append(CreateRow(columns));
        }
    }

    private DocumentFormat.OpenXml.Spreadsheet.Row CreateRow(IEnumerable<string> columns)
    {
        try
        {
            var row = new DocumentFormat.OpenXml.Spreadsheet.Row();

            foreach (var column in columns)
            {
                // Every value is written as a string-typed cell, so numbers also appear as text.
                row.Append(
                    new Cell
                    {
                        CellValue = new CellValue(column),
                        DataType = CellValues.String
                    });
            }

            return row;
        }
        catch (Exception)
        {
            throw;
        }
    }
}
