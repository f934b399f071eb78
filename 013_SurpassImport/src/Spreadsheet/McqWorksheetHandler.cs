/*
 * Handles the worksheet named MCQ. The first used row supplies the headers, which must pass a
 * structure check before any other row is mapped. If the check fails, one column-header error is
 * added to the shared validation result and no items are returned. Otherwise each later row goes
 * through the injected mapper; rows whose mapping throws ItemRowException are recorded as item
 * errors while the rest continue.
 */
using ClosedXML.Excel;
using System.Text.RegularExpressions;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Validates and deserializes header and rows from an MCQ worksheet.
/// </summary>
public class McqWorksheetHandler : IWorksheetHandler
{
    /// <summary>
    /// Header shapes accepted alongside the exact names below; a header that matches neither list
    /// fails the structure check.
    /// </summary>
    private readonly Regex[] allowedColumnsPatterns = new[]{
        ColumnPatterns.QuestionText(),
        ColumnPatterns.AnswerOption(),
        ColumnPatterns.AnswerOptionLabel(),
        ColumnPatterns.AnswerOptionRationale(),
        ColumnPatterns.Tags(),
        ColumnPatterns.Tools(),
    };
    private readonly string[] allowedColumns = new[]{
        "Item Name",
        "Correct Answer Option" ,
        "Randomise Options",
        "Show Rationale",
        "Total Mark" ,
        "Media",
        "Source Materials",
        "Folder",
        "Item Purpose",
        "Seed Usage Count",
        "Seed P Value",
    };
    /// <summary>
    /// Each of these must appear exactly as written, so a sheet needs at least three options, A to
    /// C.
    /// </summary>
    private readonly string[] requiredColumns = new[]{
        "Item Name",
        "Question Text 1",
        "Correct Answer Option",
        "Answer Option A",
        "Answer Option B",
        "Answer Option C",
        "Total Mark",
    };

    private readonly IRowMapper<McqItem> _rowMapper;

    public McqWorksheetHandler(IRowMapper<McqItem> rowMapper)
    {
        _rowMapper = rowMapper;
    }

    public bool CanHandle(string sheetName) => sheetName.Equals("MCQ", StringComparison.OrdinalIgnoreCase);

    public IEnumerable<Item> Process(IXLWorksheet worksheet, PackageValidationResult validation)
    {
        var rows = worksheet.RowsUsed().ToList();

        // The first used row is taken as the header row. A sheet with no used rows yields no
        // headers and fails the column check.
        var headerRow = rows.FirstOrDefault();
        // Header text is trimmed, so ' Item Name ' still matches.
        var headers = headerRow?.Cells().Select(c => c.GetString().Trim()).ToList() ?? new List<string>();

        if (!IsValidColumnsStructure(headers))
        {
            var validationMessage = new ErrorMessage(ErrorLevel.Error, "Unrecognised or missing column headers");
            validation.ColumnHeaders.Add(validationMessage);
            return Array.Empty<Item>();
        }
        // Check if there's any item record other than column configuration
        if (rows.Count < 2)
        {
            return Array.Empty<Item>();
        }

        var items = new List<Item>();

        // skip header row, assuming that it follows a different datatype contract
        for (int i = 1; i < rows.Count; i++)
        {
            var row = rows[i];
            try
            {
                var mapped = _rowMapper.Map(headers, row);
                // RowIndex counts used rows with the header row as 1, so blank rows in the sheet
                // are not counted.
                mapped.RowIndex = i+1;
                items.Add(mapped);
            }
            catch (ItemRowException ex)
            {
                // A failing row is reported and skipped, and the remaining rows are still mapped.
                var validationMessage = new ErrorMessage(ErrorLevel.Error, "One or more fields have incorrect value type");
                validation.Items.Add(new ItemValidationResult() {
                    Name = ex.ItemName,
                    ValidationErrorMessages = { validationMessage },
                    RowIndex = i+1,
                });
            }
        }

        return items;
    }

    private bool IsValidColumnsStructure(IEnumerable<string> headers)
    {
        // Two columns with the same trimmed header fail the check.
        bool hasDistinctHeaders = headers.Distinct().Count() == headers.Count();

        var nonRecognisedHeaders = headers.Where(header =>
           !allowedColumns.Contains(header) &&
           !allowedColumnsPatterns.Any(p => p.IsMatch(header)));

        var missingRequiredHeaders = requiredColumns.Where(x => !headers.Contains(x));

        // Gaps in numbered or lettered columns fail the check, for example 'Question Text 1' and
        // 'Question Text 3' without 2, or 'Answer Option A' and 'Answer Option C' without B.
        var validationStrings =
            ColumnsValidator.ValidateSequentialNumericColumns(headers, ColumnPatterns.QuestionText());
        // Passing 'A' as the minimum also reports A as missing when the options start at B.
        var validationStrings2 =
            ColumnsValidator.ValidateSequentialLetterRegexColumns(headers, ColumnPatterns.AnswerOption(), 'A');
        var validationStrings3 =
            ColumnsValidator.ValidateSequentialLetterRegexColumns(headers, ColumnPatterns.AnswerOptionLabel(), 'A');
        var validationStrings4 =
            ColumnsValidator.ValidateSequentialLetterRegexColumns(headers, ColumnPatterns.AnswerOptionRationale(), 'A');

        // Only whether messages exist matters here; their text is not passed on.
        return hasDistinctHeaders
               && !nonRecognisedHeaders.Any() 
               && !missingRequiredHeaders.Any()
               && !validationStrings.Any()
               && !validationStrings2.Any()
               && !validationStrings3.Any()
               && !validationStrings4.Any();
    }
}
