/*
 * Exports short answer questions under the ShortAnswer type key. Its override only calls the base
 * hook, which adds nothing, so only the common content is written.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class ShortAnswerItemExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator)
    : QuestionExporter<ShortAnswerQuestion>(stemExporter, mediaExporter, mediaValidator)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.ShortAnswer;

    protected override void ExportSpecific(ExportContext ctx, ShortAnswerQuestion domainItem)
    {
        base.ExportSpecific(ctx, domainItem);
    }
}
