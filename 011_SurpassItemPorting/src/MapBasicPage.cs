/*
 * Maps a basic page resource to an Item subtype chosen by the page's type key. Each case first
 * builds the common item fields through MapItem.FromResource. The assessment summary and finish
 * pages then go through MapBasicPageWithAdditionalInfo, which copies the extra HTML and MathML
 * text from the BasicPageResource onto the new record.
 */
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.Item;

using ApiItemTypeKey = SurpassApiSdk.DataContracts.Item.ItemTypeKey;

namespace Surpass.ItemPorting;

public class MapBasicPage
{
    public static Item FromResource(
        ItemResource resource,
        BasicPageResource basicPageInfo,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet? itemSet = null,
        IEnumerable<TagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true)
    {
        // Only InformationSplashScreen forwards itemSet, tagsResource and isPacsim. The other two
        // cases leave them at MapItem's defaults: no item set, no tag groups and false. Any other
        // type key throws NotSupportedException naming the item Id.
        return basicPageInfo.Type switch
        {
            ApiItemTypeKey.AssessmentSummary => MapBasicPageWithAdditionalInfo
                .DetailsFromResource(
                    MapItem.FromResource<IntroductionPage>(
                        resource,
                        mediaMetadata,
                        subject,
                        keepTextStyles: keepTextStyles),
                    basicPageInfo),

            ApiItemTypeKey.InformationSplashScreen => MapItem
                .FromResource<InformationPage>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    tagsResource: tagsResource,
                    isPacsim: isPacsim,
                    keepTextStyles: keepTextStyles),

            ApiItemTypeKey.FinishPage => MapBasicPageWithAdditionalInfo
                .DetailsFromResource(
                    MapItem.FromResource<FinishPage>(
                        resource,
                        mediaMetadata,
                        subject,
                        keepTextStyles: keepTextStyles),
                    basicPageInfo),

            _ => throw new NotSupportedException(
                $"Item with ID {resource.Id} has unsupported type")
        };
    }
}

internal class MapBasicPageWithAdditionalInfo
{
    /// <summary>
    /// Returns a copy of the target with AdditionalHtmlText and AdditionalMathMl replaced; the
    /// with-expression leaves the passed-in record unchanged. The constraint limits T to page types
    /// that are both a BasicPage and an IHasAdditionalInfo.
    /// </summary>
    public static T DetailsFromResource<T>(
        T target,
        BasicPageResource resource)
        where T : BasicPage, IHasAdditionalInfo
    {
        return target with
        {
            AdditionalHtmlText = resource.AdditionalHtmlText,
            AdditionalMathMl = resource.AdditionalMathMl,
        };
    }
}
