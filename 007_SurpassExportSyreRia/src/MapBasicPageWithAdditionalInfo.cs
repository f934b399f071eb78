using SurpassApiSdk.DataContracts.BasicPage;

namespace Surpass.Export.SyreRia;

internal static class MapBasicPageWithAdditionalInfo
{
    public static T DetailsFromResource<T>(T target, BasicPageResource resource)
        where T : BasicPage, IHasAdditionalInfo
    {
        // The additional info is init-only, so it is set through a copy of the concrete page.
        BasicPage temp = target switch
        {
            IntroductionPage page => page with { AdditionalHtmlText = resource.AdditionalHtmlText, AdditionalMathMl = resource.AdditionalMathMl },
            FinishPage page => page with { AdditionalHtmlText = resource.AdditionalHtmlText, AdditionalMathMl = resource.AdditionalMathMl },
            _ => throw new NotSupportedException($"Page of type {target.GetType().Name} has no additional info")
        };

        return (T)temp;
    }
}
