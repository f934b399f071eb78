/*
 * Turns an SDK item resource into the matching export item type. The question kind is detected
 * from which question list is non-null, and then the common item and question fields are built.
 * For choice-based kinds, that result goes to a per-kind mapper that adds options and layout
 * settings. Other kinds fall back to a plain Item. The media metadata dictionary is passed to
 * every mapper so media can be resolved by id.
 */
using System.Collections.Generic;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.AdobeInDesign;

public class MapQuestion
{
    /// <summary>
    /// itemSet is handed unchanged to the shared item mapping and defaults to null.
    /// </summary>
    public static Item FromResource(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, ItemSet? itemSet = null)
    {
        var type = DetermineType(resource);

        switch (type)
        {
            case ItemTypeKey.MultipleChoice:
                var multipleChoice = FromResource<MultipleChoiceQuestion>(resource, mediaMetadata, itemSet);

                return MapMultipleChoiceQuestion.DetailsFromResource(
                    resource,
                    multipleChoice,
                    mediaMetadata);

            case ItemTypeKey.MultipleResponse:
                var multipleResponse = FromResource<MultipleResponseQuestion>(resource, mediaMetadata, itemSet);

                return MapMultipleResponseQuestion.DetailsFromResource(
                    resource,
                    multipleResponse,
                    mediaMetadata);

            case ItemTypeKey.EitherOr:
                var eitherOr = FromResource<EitherOrQuestion>(resource, mediaMetadata, itemSet);

                return MapEitherOr.DetailsFromResource(
                    resource,
                    eitherOr,
                    mediaMetadata);

            // Essay, short answer and numerical entry get only the common question fields; no
            // kind-specific details are mapped here.
            case ItemTypeKey.Essay:
                return FromResource<EssayQuestion>(resource, mediaMetadata, itemSet);
                
            case ItemTypeKey.ShortAnswer:
                return FromResource<ShortAnswerQuestion>(resource, mediaMetadata, itemSet);
                
            case ItemTypeKey.NumericalEntry:
                return FromResource<NumericalEntryQuestion>(resource, mediaMetadata, itemSet);
        }
            
        // Reached for HotSpot, DragAndDrop, custom items, None and every other detected kind,
        // which yield an Item without question fields such as mark or purpose.
        return MapItem.FromResource<Item>(resource, mediaMetadata, itemSet);
    }

    static T FromResource<T>(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, ItemSet? itemSet = null) where T : Question, new()
    {
        // MapItem builds an instance of T typed as Item. The cast to Question allows a
        // with-expression over question properties, and the outer cast restores T because a
        // with-expression keeps the runtime type.
        var itemDetails = (T)((Question)MapItem.FromResource<T>(resource, mediaMetadata, itemSet) with
        {
            ItemPurpose = MapItemPurpose.FromKey(resource.ItemPurpose),
            Mark = resource.Mark,
            MarkingType = MapMarkingType.FromKey(resource.MarkingType),
            MarkingSchemeFileId = resource.MarkingSchemeFileId,
            IsSurvey = resource.ItemType == ItemKind.Survey,
            AssistiveMedia = resource.AssistiveMedia != null
                ? MapAssistiveMedia.FromResource(resource.AssistiveMedia)
                : null
        });

        return itemDetails;
    }

    /// <summary>
    /// The checks run in order, so when several question lists are non-null the earliest kind wins;
    /// for example, a resource with both multiple-choice and essay lists yields MultipleChoice.
    /// </summary>
    static ItemTypeKey DetermineType(ItemResource resource)
    {
        if (resource.MultipleChoiceQuestions is not null)
            return ItemTypeKey.MultipleChoice;
        if (resource.MultipleResponseQuestions is not null)
            return ItemTypeKey.MultipleResponse;
        if (resource.EitherOrQuestions is not null)
            return ItemTypeKey.EitherOr;
        if (resource.HotSpotQuestions is not null)
            return ItemTypeKey.HotSpot;
        if (resource.DragAndDropQuestions is not null)
            return ItemTypeKey.DragAndDrop;
        if (resource.EssayQuestions is not null)
            return ItemTypeKey.Essay;
        if (resource.ShortAnswerQuestions is not null)
            return ItemTypeKey.ShortAnswer;
        if (resource.NumericalEntryQuestions is not null)
            return ItemTypeKey.NumericalEntry;
        if (resource.FillInTheBlankQuestions is not null)
            return ItemTypeKey.FillInTheBlank;
        if (resource.SelectFromAListQuestions is not null)
            return ItemTypeKey.SelectFromAList;
        if (resource.VoiceCaptureQuestions is not null)
            return ItemTypeKey.VoiceCapture;
        if (resource.LikertQuestions is not null)
            return ItemTypeKey.Likert;
        if (resource.FileAttachQuestions is not null)
            return ItemTypeKey.FileAttach;
        if (resource.MatchingBoxesQuestions is not null)
            return ItemTypeKey.MatchingBoxes;
        if (resource.ItemType == ItemKind.Custom)
            return ItemTypeKey.CustomItem;

        return ItemTypeKey.None;
    }
}
