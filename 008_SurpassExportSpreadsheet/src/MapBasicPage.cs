/*
 * Turns a basic page resource into an introduction, information or finish page, picking the page
 * type from basicPageInfo.Type and building the common item fields through MapItem. Introduction
 * and finish pages then get a copy that carries the additional HTML and MathML text from
 * basicPageInfo. Only information pages receive the item set, tag groups and pacsim flag.
 */
using SurpassApiSdk.DataContracts.BasicPage;
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapBasicPage
{
    public static Item FromResource(
        ItemResource resource,
        BasicPageResource basicPageInfo,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet? itemSet = null,
        IEnumerable<ItemTagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true)
    {
        // Any other page type, including the ItemTypeKey values used for questions, throws
        // NotSupportedException naming the item ID.
        return basicPageInfo.Type switch
        {
            ItemTypeKey.IntroductionPage => MapBasicPageWithAdditionalInfo.DetailsFromResource(
                MapItem.FromResource<IntroductionPage>(resource, mediaMetadata, subject, keepTextStyles: keepTextStyles),
                basicPageInfo),
            ItemTypeKey.InformationPage => MapItem.FromResource<InformationPage>(resource, mediaMetadata, subject, itemSet, tagsResource: tagsResource, isPacsim: isPacsim, keepTextStyles: keepTextStyles),
            ItemTypeKey.FinishPage => MapBasicPageWithAdditionalInfo.DetailsFromResource(
                MapItem.FromResource<FinishPage>(resource, mediaMetadata, subject, keepTextStyles: keepTextStyles),
                basicPageInfo),
            _ => throw new NotSupportedException($"Item with ID {resource.Id} has unsupported type")
        };
    }
}

internal static class MapBasicPageWithAdditionalInfo
{
    /// <summary>
    /// T must be both a BasicPage and IHasAdditionalInfo, so in this file only introduction and
    /// finish pages reach it.
    /// </summary>
    public static T DetailsFromResource<T>(T target, BasicPageResource resource)
        where T : BasicPage, IHasAdditionalInfo
    {
        // The two members are init-only, so they are set by a "with" copy of the runtime type T;
        // target itself is not modified.
        return target with
        {
            AdditionalHtmlText = resource.AdditionalHtmlText,
            AdditionalMathMl = resource.AdditionalMathMl
        };
    }
}
