/*
 * The row for an either/or question, using the shared option-question layout on the EitherOr
 * sheet.
 */
namespace Surpass.Export.Spreadsheet;

public record RowEitherOr : RowOptionsChoiceQuestion<ResponseData>
{
    public override string PageName => "EitherOr";
}
