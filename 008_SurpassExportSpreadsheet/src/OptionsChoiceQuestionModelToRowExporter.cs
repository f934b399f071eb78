/*
 * The base exporter for option questions: Export puts the question columns and the randomise flag
 * on top of the shared item columns.
 */
namespace Surpass.Export.Spreadsheet;

public abstract class OptionsChoiceQuestionModelToRowExporter<TModel, TRow, TResponse>
    : ItemModelToRowExporter<TModel, TRow>
    where TModel : OptionsChoiceQuestion
    where TRow : RowOptionsChoiceQuestion<TResponse>, new()
    where TResponse : ResponseData, new()
{
    protected OptionsChoiceQuestionModelToRowExporter(IMultimediaComponentFormatter multimediaComponentFormatter,
        IEnemyItemsFormatter enemyItemsFormatter, ISourceMaterialFormatter sourceMaterialFormatter,
        IToolFormatter toolFormatter)
        : base(multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter)
    {
    }

    /// <summary>
    /// A null Randomise counts as false, so the cell always holds a plain bool.
    /// </summary>
    public override TRow Export(TModel model) =>
        WithQuestionColumns(base.Export(model), model) with { Randomise = model.Randomise == true };

    /// <summary>
    /// Copies the label and formats the content from every answer column of the option; a subclass
    /// overrides this to fill fields of its own TResponse.
    /// </summary>
    protected virtual TResponse ExportResponse(ItemOption option) =>
        new()
        {
            Label = option.Label,
            Content = MultimediaComponentFormatter.Format(option.AnswerColumns.ToArray())
        };
}
