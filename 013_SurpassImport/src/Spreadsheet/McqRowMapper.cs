/*
 * Maps MCQ rows to McqItem using the inherited options-choice mapping unchanged.
 */
using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

public class McqRowMapper : OptionsChoiceQuestionMapper<McqItem>
{
    public override McqItem Map(IList<string> headers, IXLRow row)
    {
        return base.Map(headers, row);
    }
}
