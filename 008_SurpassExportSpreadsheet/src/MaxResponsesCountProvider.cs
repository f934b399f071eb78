/*
 * Gives every options-choice row of the same kind a common MaxResponseCount so their response
 * columns line up. RowMcq and RowMrq rows get the largest response count among rows of that kind,
 * and RowEitherOr rows always get 2. Example: RowMcq rows with 3, 5 and 4 responses all get 5.
 */
namespace Surpass.Export.Spreadsheet;

public class MaxResponsesCountProvider : IMaxResponsesCountProvider
{
    public void Init(IEnumerable<IOptionsChoiceQuestionMaxResponseCount> rows)
    {
        if (rows == null)
        {
            throw new ArgumentNullException(nameof(rows));
        }

        // Materialized once so the three passes below reuse the same rows.
        var optionsChoiceQuestions = rows.ToList();
        SetMaxOptions<RowMcq, ResponseData>(optionsChoiceQuestions);
        SetMaxOptions<RowEitherOr, ResponseData>(optionsChoiceQuestions, 2);
        SetMaxOptions<RowMrq, ResponseDataMrq>(optionsChoiceQuestions);
    }

    private void SetMaxOptions<T1, T2>(IEnumerable<IOptionsChoiceQuestionMaxResponseCount> rows, int? maxOptions = null)
        where T1 : RowOptionsChoiceQuestion<T2>
        where T2 : ResponseData
    {
        var rowsFiltered = rows.OfType<T1>().ToList();
        if (!rowsFiltered.Any())
        {
            return;
        }

        var maxResponseCount = maxOptions ?? rowsFiltered.Max(x => x.Responses.Count);
        foreach (var row in rowsFiltered)
        {
            row.MaxResponseCount = maxResponseCount;
        }
    }
}
