/*
 * Turns an API item resource into the matching exported question type. The type is inferred from
 * which per-type question collection is non-null, and MapItem supplies the shared item fields.
 * Question-level fields such as mark, marking type and feedback are added next. Multiple choice,
 * multiple response, either/or and hotspot questions then get extra details from their own
 * mappers, and every other recognised type is returned with only the common and question-level
 * fields.
 */
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapQuestion
{
    /// <summary>
    /// Returns the concrete question typed as Item. If DetermineType gives None, or a type with no
    /// case below, the default branch throws NotSupportedException naming the item ID.
    /// </summary>
    public static Item FromResource(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject,
        ItemSet? itemSet = default, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false, bool keepTextStyles = true)
    {
        // Only the first non-null collection counts, so a resource with several set is mapped as
        // whichever comes earliest in DetermineType's order.
        var type = DetermineType(resource);

        switch (type)
        {
            // The first step builds the question with the common fields. The second returns a copy
            // with the multiple choice details read from the same resource.
            case ItemTypeKey.MultipleChoice:
                var multipleChoiceQuestion = FromResource<MultipleChoiceQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
                return MapMultipleChoiceQuestion.DetailsFromResource(resource, multipleChoiceQuestion, mediaMetadata);
            case ItemTypeKey.MultipleResponse:
                var multipleResponseQuestion = FromResource<MultipleResponseQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
                return MapMultipleResponseQuestion.DetailsFromResource(resource, multipleResponseQuestion, mediaMetadata);
            case ItemTypeKey.EitherOr:
                var eitherOrQuestion = FromResource<EitherOrQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
                return MapEitherOr.DetailsFromResource(resource, eitherOrQuestion, mediaMetadata);
            // The hotspot details also need the background image's metadata in mediaMetadata.
            case ItemTypeKey.HotSpot:
                var hotspotQuestion = FromResource<HotspotQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
                return MapHotspot.DetailsFromResource(resource, hotspotQuestion, mediaMetadata);
            // From here on, the types get no detail mapper, so only the item and question fields
            // are filled.
            case ItemTypeKey.DragAndDrop:
                return FromResource<DragAndDropQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.Essay:
                return FromResource<EssayQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.ShortAnswer:
                return FromResource<ShortAnswerQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.NumericalEntry:
                return FromResource<NumericalEntryQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.FillInTheBlank:
                return FromResource<FillInTheBlankQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.SelectFromAList:
                return FromResource<SelectFromAListQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.VoiceCapture:
                return FromResource<VoiceCaptureQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.Likert:
                return FromResource<LikertQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.FileAttach:
                return FromResource<FileAttachQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.MatchingBoxes:
                return FromResource<MatchingBoxesQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            case ItemTypeKey.TbsItem:
                return FromResource<TbsQuestion>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            // CustomItem is chosen only when none of the known collections is present but ItemType
            // is Question.
            case ItemTypeKey.CustomItem:
                return FromResource<CustomItem>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles);
            default:
                throw new NotSupportedException($"Item with ID {resource.Id} has unsupported type");
        }
    }

    /// <summary>
    /// Generic helper called by every case of the switch. T must be a Question with a parameterless
    /// constructor so that MapItem can create it.
    /// </summary>
    private static T FromResource<T>(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject, ItemSet? itemSet = null, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null, bool isPacsim = false, bool keepTextStyles = true)
        where T : Question, new()
    {
        // The empty with expression copies the record through its runtime type, which is T, so the
        // cast back to T holds. The assignments below change only this copy.
        var question = (T) ((Question) MapItem.FromResource<T>(resource, mediaMetadata, subject, itemSet, enemies, tagsResource, isPacsim, keepTextStyles) with { });

        // ItemPurpose and MarkingType are converted by plain enum casts that keep each member's
        // number.
        question.ItemPurpose = MapItemPurpose.FromKey(resource.ItemPurpose);
        question.Mark = resource.Mark;
        question.MarkingType = MapMarkingType.FromKey(resource.MarkingType);
        question.MarkingSchemeFileId = resource.MarkingSchemeFileId;
        // IsSurvey is true only when the item kind is Survey, so a custom item, whose kind must be
        // Question, is never a survey.
        question.IsSurvey = resource.ItemType == ItemKind.Survey;
        // Each kind of feedback, and the assistive media, is mapped only when present, and a null
        // in the resource stays null.
        question.GeneralFeedback = resource.GeneralFeedback is null ? null : MapItemFeedback.FromResource(resource.GeneralFeedback, mediaMetadata);
        question.CorrectFeedback = resource.CorrectFeedback is null ? null : MapItemFeedback.FromResource(resource.CorrectFeedback, mediaMetadata);
        question.IncorrectFeedback = resource.IncorrectFeedback is null ? null : MapItemFeedback.FromResource(resource.IncorrectFeedback, mediaMetadata);
        question.AssistiveMedia = resource.AssistiveMedia is null ? null : MapAssistiveMedia.FromResource(resource.AssistiveMedia);

        return question;
    }

    /// <summary>
    /// Checks the per-type collections in a fixed order and returns the type of the first non-null
    /// one. An empty but non-null collection still counts, so for either/or and hotspot the Single
    /// call in their mappers would then throw.
    /// </summary>
    private static ItemTypeKey DetermineType(ItemResource resource)
    {
        // Example: a resource with only HotSpotQuestions set and ItemType Survey gives HotSpot,
        // while one with no collection set and ItemType Survey gives None.
        return resource.MultipleChoiceQuestions is not null ? ItemTypeKey.MultipleChoice
            : resource.MultipleResponseQuestions is not null ? ItemTypeKey.MultipleResponse
            : resource.EitherOrQuestions is not null ? ItemTypeKey.EitherOr
            : resource.HotSpotQuestions is not null ? ItemTypeKey.HotSpot
            : resource.DragAndDropQuestions is not null ? ItemTypeKey.DragAndDrop
            : resource.EssayQuestions is not null ? ItemTypeKey.Essay
            : resource.ShortAnswerQuestions is not null ? ItemTypeKey.ShortAnswer
            : resource.NumericalEntryQuestions is not null ? ItemTypeKey.NumericalEntry
            : resource.FillInTheBlankQuestions is not null ? ItemTypeKey.FillInTheBlank
            : resource.SelectFromAListQuestions is not null ? ItemTypeKey.SelectFromAList
            : resource.VoiceCaptureQuestions is not null ? ItemTypeKey.VoiceCapture
            : resource.LikertQuestions is not null ? ItemTypeKey.Likert
            : resource.FileAttachQuestions is not null ? ItemTypeKey.FileAttach
            : resource.MatchingBoxesQuestions is not null ? ItemTypeKey.MatchingBoxes
            : resource.TbsQuestions is not null ? ItemTypeKey.TbsItem
            : resource.ItemType == ItemKind.Question ? ItemTypeKey.CustomItem
            : ItemTypeKey.None;
    }
}
