/*
 * Sends each item result to a mapper chosen by the other source's item type, and types without a
 * case get only the shared fields. MapBase fills those shared fields from both sources, and each
 * type-specific mapper starts from it before its with-expression adds its own data. EnsureOfType
 * lets those mappers require a particular resource subtype.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using Result = SurpassApiSdk.DataContracts.Result;

namespace Surpass.ItemPorting;

internal abstract class MapItemResult
{
    public static ItemResult FromResource(Result.ItemResource apiV2Resource, ItemOapiResource oapiResource, int index)
    {
        // A new item type without a case here falls through to the base mapping with no error.
        return oapiResource.Type switch
        {
            ItemTypeKey.EitherOr => MapEitherOrQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.Essay => MapEssayQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.FileAttach => MapFileAttachQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.MultipleChoice => MapMultipleChoiceQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.MultipleResponse => MapMultipleResponseQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            _ => MapBase<ItemResult>(apiV2Resource, oapiResource, index)
        };
    }

    /// <summary>
    /// The display number falls back to the index as text: index 3 with an empty DisplayNumber
    /// gives "3". HTML text uses the first stem component or empty, and marking type "0" counts as
    /// computer marking. The item counts as attempted if any response model of any kind holds an
    /// attempted entry.
    /// </summary>
    protected static T MapBase<T>(Result.ItemResource apiV2Item, ItemOapiResource oapiItem, int index) where T : ItemResult, new()
    {
        return new()
        {
            Name = apiV2Item.Name,
            ItemType = oapiItem.Type,
            DisplayNumber = !string.IsNullOrEmpty(apiV2Item.DisplayNumber) ? apiV2Item.DisplayNumber : index.ToString(),
            SurpassId = apiV2Item.SurpassReference,
            HtmlText = (HtmlString)(oapiItem.StemComponents.FirstOrDefault()?.Content ?? string.Empty),
            ItemSetHtmlText = (HtmlString)(oapiItem.SharedQuestionText?.Content ?? string.Empty),
            AwardedMark = apiV2Item.AwardedMark,
            AvailableMark = (double)apiV2Item.AvailableMarks,
            IsComputerMarking = apiV2Item.MarkingType == "0",
            Marker = apiV2Item.Marker,
            IsAttempted = HasAttempted(apiV2Item.ItemResponse.MultipleChoiceModel)
                || HasAttempted(apiV2Item.ItemResponse.MultipleResponseModel)
                || HasAttempted(apiV2Item.ItemResponse.EitherOrModel)
                || HasAttempted(apiV2Item.ItemResponse.UnsupportedQuestionTypesModel)
                || HasAttempted(apiV2Item.ItemResponse.VoiceCaptureModel)
                || HasAttempted(apiV2Item.ItemResponse.FileAttachModel)
                || HasAttempted(apiV2Item.ItemResponse.LikertModel)
                || HasAttempted(apiV2Item.ItemResponse.TbsModel)
                || HasAttempted(apiV2Item.ItemResponse.DragAndDropModel)
                || HasAttempted(apiV2Item.ItemResponse.NumericalEntryModel)
                || HasAttempted(apiV2Item.ItemResponse.ShortAnswerModel)
                || HasAttempted(apiV2Item.ItemResponse.ExtendedMatchingModel)
                || HasAttempted(apiV2Item.ItemResponse.HotSpotModel)
                || HasAttempted(apiV2Item.ItemResponse.EssayModel)
                || HasAttempted(apiV2Item.ItemResponse.SelectFromAListModel)
        };
    }
        
    /// <summary>
    /// Throws ArgumentException naming the expected type when the item is not a T, which includes a
    /// null item.
    /// </summary>
    protected static T EnsureOfType<T>(object item)
    {
        return item is T x ? x : throw new ArgumentException($"Item should be of type '{typeof(T).Name}'");
    }
        
    /// <summary>
    /// A null or empty model list counts as not attempted.
    /// </summary>
    private static bool HasAttempted(IEnumerable<ItemResponseBaseResource>? responses)
    {
        return responses?.Any(x => x.Attempted) ?? false;
    }
}
