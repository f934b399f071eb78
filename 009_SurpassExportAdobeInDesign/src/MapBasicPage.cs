/*
 * Builds the export model for a basic page from an item resource, choosing the page class from the
 * basic-page resource's type.
 */
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

public class MapBasicPage
{
    public static Item FromResource(
        SurpassApiSdk.DataContracts.Item.ItemResource resource,
        SurpassApiSdk.DataContracts.BasicPage.BasicPageResource basicPageInfo,
        Dictionary<long, MediaMetadata> mediaMetadata,
        ItemSet? itemSet = null)
    {
        // Introduction and finish pages also copy the additional HTML and MathML, and only
        // information pages receive the item set. Any other type throws NotSupportedException
        // naming the item ID.
        switch (basicPageInfo.Type)
        {
            case SurpassApiSdk.DataContracts.Item.ItemTypeKey.IntroductionPage:
                return MapBasicPageWithAdditionalInfo.DetailsFromResource(
                    MapItem.FromResource<IntroductionPage>(resource, mediaMetadata),
                    basicPageInfo);
            case SurpassApiSdk.DataContracts.Item.ItemTypeKey.InformationPage:
                return MapItem.FromResource<InformationPage>(resource, mediaMetadata, itemSet);
            case SurpassApiSdk.DataContracts.Item.ItemTypeKey.FinishPage:
                return MapBasicPageWithAdditionalInfo.DetailsFromResource(
                    MapItem.FromResource<FinishPage>(resource, mediaMetadata),
                    basicPageInfo);
        }

        throw new NotSupportedException($"Item with ID {resource.Id} has unsupported type");
    }
}
