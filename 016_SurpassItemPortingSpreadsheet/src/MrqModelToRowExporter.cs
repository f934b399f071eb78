/*
 * Turns a multiple response question into a spreadsheet row: partial marks, maximum selections and
 * one response per option, sorted by Id.
 */
using System.Linq;

namespace Surpass.Export.Spreadsheet;

public class MrqModelToRowExporter<TRow> : OptionsChoiceQuestionModelToRowExporter<MultipleResponseQuestion, TRow, ResponseDataMrq>
  where TRow : RowMrq, new()
{
  public MrqModelToRowExporter(
    IMultimediaComponentFormatter multimediaComponentFormatter,
    IEnemyItemsFormatter enemyItemsFormatter,
    ISourceMaterialFormatter sourceMaterialFormatter,
    IToolFormatter toolFormatter)
    : base(multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter) { }

  public override TRow Export(MultipleResponseQuestion model)
  {
    var sortedOptions = model.Options.OrderBy(x => x.Id).ToList();

    return base.Export(model) with
    {
      PartialScore = model.PartialMarks,
      MaxSelections = model.MaxSelections?.ToString(),
      Responses = sortedOptions.Select(ExportResponse).ToList()
    };
  }

  /// <summary>
  /// Each option must have exactly one answer column, because Single throws on zero or several.
  /// That exception reaches the content exporter's generic catch, which reports it as an export
  /// error.
  /// </summary>
  protected override ResponseDataMrq ExportResponse(ItemOption option)
    => new()
    {
      Label = option.Label,
      Content = MultimediaComponentFormatter.Format(option.AnswerColumns.Single()),
      Correct = option.Correct
    };
}
