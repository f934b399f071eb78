/*
 * Exports numerical entry questions under the NumericalEntry type key, with only the common
 * question content and no answer options.
 */
namespace Surpass.Export.AdobeInDesign;

public class NumericalEntryQuestionExporter(
    IStemExporter stemExporter,
    IMediaStemExporter mediaExporter,
    IMediaValidator mediaValidator) : QuestionExporter<NumericalEntryQuestion>(stemExporter, mediaExporter, mediaValidator)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.NumericalEntry;
}
