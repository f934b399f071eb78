/*
 * Returns a copy of a mapped basic page with the additional HTML text and MathML taken from the
 * resource.
 */
namespace Surpass.Export.AdobeInDesign;

internal class MapBasicPageWithAdditionalInfo
{
    public static T DetailsFromResource<T>(T target, SurpassApiSdk.DataContracts.BasicPage.BasicPageResource resource) where T : BasicPage, IHasAdditionalInfo
    {
        // The with expression clones the runtime type, so the cast back to T holds and target is
        // left unchanged.
        var result = (T)((BasicPage)target with { });
        result.AdditionalHtmlText = resource.AdditionalHtmlText;
        result.AdditionalMathMl = resource.AdditionalMathMl;
        return result;
    }
}
