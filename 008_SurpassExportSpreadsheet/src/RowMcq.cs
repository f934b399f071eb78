/*
 * The row for a single-answer question, using the shared option-question layout on the MCQ sheet.
 */
namespace Surpass.Export.Spreadsheet;

public record RowMcq : RowOptionsChoiceQuestion<ResponseData>
{
    public override string PageName => "MCQ";
}
