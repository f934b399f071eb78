/*
 * Exports finish pages as basic pages under the FinishPage type key, so they get no question
 * number.
 */
namespace Surpass.Export.AdobeInDesign;

public class FinishPageExporter(IStemExporter stemExporter, IMediaStemExporter mediaExporter, IMediaValidator mediaValidator) : BasicPageExporter<FinishPage>(stemExporter, mediaExporter, mediaValidator)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.FinishPage;
}
