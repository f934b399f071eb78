/*
 * Exports multiple response questions under the MultipleResponse type key. It uses the shared
 * options path and adds option labels only when the question's AddLabelsToOptions flag is set.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class MultipleResponseItemExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator,
    IItemOptionsExporter answerOptionsExporter)
    : OptionsChoiceQuestionExporter<MultipleResponseQuestion>(stemExporter, mediaExporter, mediaValidator, answerOptionsExporter)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.MultipleResponse;
        
    protected override void ExportSpecific(ExportContext ctx, MultipleResponseQuestion domainItem)
    {
        base.ExportSpecific(ctx, domainItem);
    }

    protected override bool ShouldAddLabels(MultipleResponseQuestion ocq) => ocq.AddLabelsToOptions;
}
