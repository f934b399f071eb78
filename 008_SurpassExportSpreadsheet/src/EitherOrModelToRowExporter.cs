/*
 * Builds the spreadsheet row of an either/or question on top of the shared options-choice row.
 */
namespace Surpass.Export.Spreadsheet;

public class EitherOrModelToRowExporter(
    IMultimediaComponentFormatter multimediaComponentFormatter,
    IEnemyItemsFormatter enemyItemsFormatter,
    IMcqCorrectAnswerProvider correctAnswerProvider,
    ISourceMaterialFormatter sourceMaterialFormatter,
    IToolFormatter toolFormatter)
    : OptionsChoiceQuestionModelToRowExporter<EitherOrQuestion, RowEitherOr, ResponseData>(
        multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter)
{
    /// <summary>
    /// Like an MCQ: the options in id order, and the letter of the one correct option.
    /// </summary>
    public override RowEitherOr Export(EitherOrQuestion model)
    {
        // Sorting by id once makes the correct-answer letter and the response columns follow the
        // same order; with option ids 7 and 3, the option with id 3 comes first.
        var sortedOptions = model.Options.OrderBy(x => x.Id).ToList();

        return base.Export(model) with
        {
            Correct = correctAnswerProvider.GetCorrectAnswer(sortedOptions),
            Responses = sortedOptions.Select(ExportResponse).ToList()
        };
    }
}
