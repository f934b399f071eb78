/*
 * Exports multiple choice questions under the MultipleChoice type key. It uses the shared options
 * path and adds option labels only when the question's AddLabelsToOptions flag is set.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class MultipleChoiceItemExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator,
    IItemOptionsExporter answerOptionsExporter)
    : OptionsChoiceQuestionExporter<MultipleChoiceQuestion>(stemExporter, mediaExporter, mediaValidator, answerOptionsExporter)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.MultipleChoice;

    protected override void ExportSpecific(ExportContext ctx, MultipleChoiceQuestion domainItem)
    {
        base.ExportSpecific(ctx, domainItem);
    }

    protected override bool ShouldAddLabels(MultipleChoiceQuestion ocq) => ocq.AddLabelsToOptions;
}
