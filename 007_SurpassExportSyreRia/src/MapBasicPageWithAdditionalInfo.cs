using SurpassApiSdk.DataContracts.BasicPage;

namespace Surpass.Export.SyreRia;

internal static class MapBasicPageWithAdditionalInfo
{
    public static T DetailsFromResource<T>(T target, BasicPageResource resource)
        where T : BasicPage, IHasAdditionalInfo
    {
        T temp = (T)((BasicPage)target with { });
        temp.AdditionalHtmlText = resource.AdditionalHtmlText;
        temp.AdditionalMathMl = resource.AdditionalMathMl;

        return temp;
    }
}
