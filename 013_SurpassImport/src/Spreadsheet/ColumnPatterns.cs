/*
 * Regexes that recognise the spreadsheet's patterned column headers; in each one, group 1 captures
 * the varying part (question number, option letter, tag group name or tool name) that the mappers
 * and validators read back.
 */
using System.Text.RegularExpressions;

namespace Surpass.Import.Spreadsheet;

internal static partial class ColumnPatterns
{
    [GeneratedRegex(@"^Question Text ([1-5])$")]
    public static partial Regex QuestionText();

    [GeneratedRegex(@"^Answer Option ([A-Za-d])$")]
    public static partial Regex AnswerOption();

    [GeneratedRegex(@"^Answer Option ([A-Za-d]) Label$")]
    public static partial Regex AnswerOptionLabel();

    [GeneratedRegex(@"^Answer Option ([A-Za-d]) Rationale$")]
    public static partial Regex AnswerOptionRationale();

    [GeneratedRegex(@"^Tags_(.+$)")]
    public static partial Regex Tags();
    
    [GeneratedRegex(@"^tool_(basicCalculator|scientificCalculator|notepad|caliper|protractor)$")]
    public static partial Regex Tools();
}
