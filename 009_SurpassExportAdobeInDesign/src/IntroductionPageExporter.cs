/*
 * Exports introduction pages as basic pages under the IntroductionPage type key, so they get no
 * question number.
 */
namespace Surpass.Export.AdobeInDesign;

public class IntroductionPageExporter(IStemExporter stemExporter, IMediaStemExporter mediaExporter, IMediaValidator mediaValidator) : BasicPageExporter<IntroductionPage>(stemExporter, mediaExporter, mediaValidator)
{
    protected override ItemTypeKey TypeKey => ItemTypeKey.IntroductionPage;
}
