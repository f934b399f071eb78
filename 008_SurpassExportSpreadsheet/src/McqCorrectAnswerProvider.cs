/*
 * Maps the one correct option's 1-based position, e.g. 3 for the third option, to a header name,
 * or returns empty when none is correct.
 */
namespace Surpass.Export.Spreadsheet;

public class McqCorrectAnswerProvider : IMcqCorrectAnswerProvider
{
    public string GetCorrectAnswer(IEnumerable<ItemOption> options)
    {
        // SingleOrDefault throws if more than one option is marked correct.
        var letter = options.Select((value, index) => new { value, index }).SingleOrDefault(x => x.value.Correct);
        if (letter == null)
        {
            return string.Empty;
        }
        
        return ResponseHelper.GetHeaderName(letter.index + 1);
    }
}
