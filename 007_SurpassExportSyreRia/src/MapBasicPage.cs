/*
 * Maps an item resource to a basic page model, chosen by the page type in the basic page info.
 * Introduction and finish pages are mapped by MapItem and then given additional HTML and MathML
 * through MapBasicPageWithAdditionalInfo. Information pages pass the item set, tags and the
 * isPacsim flag to MapItem instead. Any other type throws NotSupportedException naming the item
 * ID.
 */
using System.Collections.Generic;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.BasicPage;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

public static class MapBasicPage
{
    /// <summary>
    /// Introduction and finish pages ignore itemSet, tagsResource and isPacsim; keepTextStyles
    /// reaches all three branches.
    /// </summary>
    public static Item FromResource
    (
        SurpassApiSdk.DataContracts.Item.ItemResource resource,
        BasicPageResource basicPageInfo,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet itemSet = null,
        IEnumerable<ItemTagGroupOapiResource> tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true
    ) => basicPageInfo.Type switch
    {
        ItemTypeKey.IntroductionPage =>
            MapBasicPageWithAdditionalInfo.DetailsFromResource
            (
                MapItem.FromResource<IntroductionPage>(resource, mediaMetadata, subject, keepTextStyles: keepTextStyles),
                basicPageInfo
            ),
        ItemTypeKey.InformationPage =>
            MapItem.FromResource<InformationPage>(resource, mediaMetadata, subject, itemSet, tagsResource: tagsResource, isPacsim: isPacsim, keepTextStyles: keepTextStyles),
        ItemTypeKey.FinishPage =>
            MapBasicPageWithAdditionalInfo.DetailsFromResource(
                MapItem.FromResource<FinishPage>(resource, mediaMetadata, subject, keepTextStyles: keepTextStyles),
                basicPageInfo
            ),
        _ => throw new System.NotSupportedException($"Item with ID {resource.Id} has unsupported type"),
    };
}
