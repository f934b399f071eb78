/*
 * Exports essay questions under the Essay type key; beyond the common id, number, name, stem and
 * media, it adds no content of its own.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class EssayItemExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator)
    : QuestionExporter<EssayQuestion>(stemExporter, mediaExporter, mediaValidator)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.Essay;

    protected override void ExportSpecific(ExportContext ctx, EssayQuestion domainItem)
    {
        base.ExportSpecific(ctx, domainItem);
    }
}
