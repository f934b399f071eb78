/*
 * Exports either-or questions under the EitherOr type key. Answer options go through the shared
 * options path but never receive labels, whatever the question's settings.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class EitherOrItemExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator,
    IItemOptionsExporter answerOptionsExporter)
    : OptionsChoiceQuestionExporter<EitherOrQuestion>(stemExporter, mediaExporter, mediaValidator, answerOptionsExporter)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.EitherOr;
        
    protected override void ExportSpecific(ExportContext ctx, EitherOrQuestion domainItem)
    {
        base.ExportSpecific(ctx, domainItem);
    }

    protected override bool ShouldAddLabels(EitherOrQuestion eoq) => false;
}
