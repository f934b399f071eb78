/*
 * Maps one exam item from two sources, the API V2 candidate response and the OAPI item, into an
 * ItemResult or one of its subtypes. FromResource chooses the mapper from the OAPI item type,
 * because the V2 response lacks that type. Each type mapper calls MapBase for the common fields
 * and then adds its own fields with a with-expression. Item types without a mapper get only the
 * common fields.
 */
using SurpassApiSdk.DataContracts.Base;
using ItemTypeKey = SurpassApiSdk.DataContracts.Item.ItemTypeKey;
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal abstract class MapItemResult
{
    /// <summary>
    /// The switch arms return different subtypes, so the type of result is their common base,
    /// ItemResult.
    /// </summary>
    public static ItemResult FromResource(ItemResource apiV2Resource, ItemOapiResource oapiResource, int index)
    {
        // Note; on the candidate response the item type is not provided.
        // On the contrary, OAPI does provide this information.

        /*
         * DON'T forget to add mappings on overrides
         */
        var result = oapiResource.Type switch
        {
            ItemTypeKey.EitherOr => MapEitherOrQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.MultipleChoice => MapMultipleChoiceQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.MultipleResponse => MapMultipleResponseQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.Essay => MapEssayQuestionResult.FromResource(apiV2Resource, oapiResource, index),
            ItemTypeKey.FileAttach => MapFileAttachQuestionResult.FromResource(apiV2Resource, oapiResource, index),

            _ => MapBase<ItemResult>(apiV2Resource, oapiResource, index)

        };

        return result;
    }

    /// <summary>
    /// T must derive from ItemResult and have a parameterless constructor, so each subtype gets the
    /// common fields here before adding its own.
    /// </summary>
    protected static T MapBase<T>(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
        where T : ItemResult, new()
        => new T
        {
            // An empty DisplayNumber falls back to the index as text, e.g. index 3 gives "3".
            // IsComputerMarking is true only when MarkingType is exactly "0". Stem and shared text
            // use OAPI content or an empty string. IsAttempted is true when any response model
            // holds an attempted entry.
            Name = apiV2Item.Name,
            ItemType = oapiItem.Type,
            DisplayNumber = !string.IsNullOrEmpty(apiV2Item.DisplayNumber) ? apiV2Item.DisplayNumber : index.ToString(),
            SurpassId = apiV2Item.SurpassReference,
            HtmlText = (HtmlString)(oapiItem.StemComponents.FirstOrDefault()?.Content ?? string.Empty),
            ItemSetHtmlText = (HtmlString)(oapiItem.SharedQuestionText?.Content ?? string.Empty),
            AwardedMark = apiV2Item.AwardedMark,
            AvailableMark = apiV2Item.AvailableMarks,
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
                || HasAttempted(apiV2Item.ItemResponse.SelectFromAListModel),
        };

    /// <summary>
    /// When the OAPI item has any other type, this throws ArgumentException naming the expected
    /// type.
    /// </summary>
    protected static T EnsureOfType<T>(object item)
        => item is T oapiItem ? oapiItem : throw new ArgumentException($"Item should be of type '{typeof(T).Name}'");

    /// <summary>
    /// A null collection gives false instead of throwing.
    /// </summary>
    private static bool HasAttempted(IEnumerable<ItemResponseBaseResource> responses)
        => responses?.Any(x => x.Attempted) ?? false;
}
