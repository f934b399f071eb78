/*
 * Base for question exporters. Its hook adds nothing by default, so plain questions export only
 * the common item content.
 */
namespace Surpass.Export.AdobeInDesign;

public abstract class QuestionExporter<TQuestion>(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator) : ItemExporter<TQuestion>(stemExporter, mediaExporter, mediaValidator) where TQuestion : Question
{
    protected override void ExportSpecific(ExportContext ctx, TQuestion question)
    {
    }
}
