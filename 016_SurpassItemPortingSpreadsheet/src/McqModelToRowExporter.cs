/*
 * Turns a multiple choice question into a spreadsheet row by taking the base row and filling in
 * its correct answer and its response list.
 */
using System.Linq;

namespace Surpass.Export.Spreadsheet;

public class McqModelToRowExporter<TRow> : OptionsChoiceQuestionModelToRowExporter<MultipleChoiceQuestion, TRow, ResponseData>
  where TRow : RowMcq, new()
{
  private readonly IMcqCorrectAnswerProvider _mcqCorrectAnswerProvider;

  public McqModelToRowExporter(
    IMultimediaComponentFormatter multimediaComponentFormatter,
    IEnemyItemsFormatter enemyItemsFormatter,
    IMcqCorrectAnswerProvider mcqCorrectAnswerProvider,
    ISourceMaterialFormatter sourceMaterialFormatter,
    IToolFormatter toolFormatter)
    : base(multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter) => _mcqCorrectAnswerProvider = mcqCorrectAnswerProvider;

  public override TRow Export(MultipleChoiceQuestion model)
  {
    // Sorting by Id fixes the column order, so the correct answer and the responses line up with
    // each other.
    var sortedOptions = model.Options.OrderBy(x => x.Id).ToList();

    // The with expression copies the base row and overrides only Correct and Responses, so TRow
    // must be a record type.
    return base.Export(model) with
    {
      Correct = _mcqCorrectAnswerProvider.GetCorrectAnswer(sortedOptions),
      Responses = sortedOptions.Select(ExportResponse).ToList()
    };
  }
}
