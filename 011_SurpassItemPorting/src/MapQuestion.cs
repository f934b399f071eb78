/*
 * Maps an ItemResource to the matching Question subtype. DetermineType picks a type key according
 * to which per-type question list on the resource is non-null. The switch then builds the item
 * through the private FromResource, which adds question-wide fields (purpose, marks, feedback,
 * assistive media) to MapItem's common fields. Multiple choice, multiple response, either/or and
 * hotspot then pass through their own DetailsFromResource to add type-specific fields. All other
 * types keep only the common and question-wide fields.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

/// <summary>
/// Holds no state; every member is static, so calls do not affect one another.
/// </summary>
public class MapQuestion
{
    /// <summary>
    /// Every branch receives the parameters unchanged, so the item set, enemies, tags and both
    /// flags reach MapItem whatever the type. Callers can leave the optional ones out; they default
    /// to no item set, no enemies, no tags, not PACSIM and keeping text styles.
    /// </summary>
    public static Item FromResource(
        ItemResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet? itemSet = null,
        IEnumerable<EnemyItem>? enemies = null,
        IEnumerable<TagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true)
    {
        // In the four detailed arms the base record is built first, and the details mapper returns
        // a copy of it. That copy changes only the fields the mapper names and keeps everything
        // the base mapping set. Arms without a details mapper, such as DragAndDropQuestion or
        // TbsQuestion, carry nothing beyond the common and question-wide fields. Any unmatched
        // key, including INVALID from DetermineType, reaches the default arm and throws
        // NotSupportedException with the item Id.
        return DetermineType(resource) switch
        {
            ItemTypeKey.MultipleChoiceQuestion =>
                MapMultipleChoiceQuestion.DetailsFromResource(
                    resource,
                    FromResource<MultipleChoiceQuestion>(
                        resource,
                        mediaMetadata,
                        subject,
                        itemSet,
                        enemies,
                        tagsResource,
                        isPacsim,
                        keepTextStyles),
                    mediaMetadata),

            ItemTypeKey.MultipleResponseQuestion =>
                MapMultipleResponseQuestion.DetailsFromResource(
                    resource,
                    FromResource<MultipleResponseQuestion>(
                        resource,
                        mediaMetadata,
                        subject,
                        itemSet,
                        enemies,
                        tagsResource,
                        isPacsim,
                        keepTextStyles),
                    mediaMetadata),

            ItemTypeKey.EitherOrQuestion =>
                MapEitherOr.DetailsFromResource(
                    resource,
                    FromResource<EitherOrQuestion>(
                        resource,
                        mediaMetadata,
                        subject,
                        itemSet,
                        enemies,
                        tagsResource,
                        isPacsim,
                        keepTextStyles),
                    mediaMetadata),

            ItemTypeKey.HotSpot =>
                MapHotspot.DetailsFromResource(
                    resource,
                    FromResource<HotspotQuestion>(
                        resource,
                        mediaMetadata,
                        subject,
                        itemSet,
                        enemies,
                        tagsResource,
                        isPacsim,
                        keepTextStyles),
                    mediaMetadata),

            ItemTypeKey.DragAndDropQuestion =>
                FromResource<DragAndDropQuestion>(
                        resource,
                        mediaMetadata,
                        subject,
                        itemSet,
                        enemies,
                        tagsResource,
                        isPacsim,
                        keepTextStyles),

            ItemTypeKey.EssayQuestion =>
                FromResource<EssayQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.ShortAnswerQuestion =>
                FromResource<ShortAnswerQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.NumericalEntryQuestion =>
                FromResource<NumericalEntryQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.FillInTheBlankQuestion =>
                FromResource<FillInTheBlankQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.SelectFromAListQuestion =>
                FromResource<SelectFromAListQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.VoiceCaptureQuestion =>
                FromResource<VoiceCaptureQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.LikertQuestion =>
                FromResource<LikertQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.FileAttachQuestion =>
                FromResource<FileAttachQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.MatchingBoxesQuestion =>
                FromResource<MatchingBoxesQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.TbsQuestion =>
                FromResource<TbsQuestion>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            ItemTypeKey.Custom =>
                FromResource<CustomItem>(
                    resource,
                    mediaMetadata,
                    subject,
                    itemSet,
                    enemies,
                    tagsResource,
                    isPacsim,
                    keepTextStyles),

            _ => throw new NotSupportedException(
                $"Item with ID {resource.Id} has unsupported type")
        };
    }

    /// <summary>
    /// Shared core for every arm. T must be a Question with a parameterless constructor, so MapItem
    /// can create it and the with-expression can set the question-wide fields on it.
    /// </summary>
    private static T FromResource<T>(
        ItemResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata,
        Subject subject,
        ItemSet? itemSet = null,
        IEnumerable<EnemyItem>? enemies = null,
        IEnumerable<TagGroupOapiResource>? tagsResource = null,
        bool isPacsim = false,
        bool keepTextStyles = true)
        where T : Question, new()
    {
        // Copies the purpose, mark, marking type and marking scheme file Id, and sets IsSurvey
        // only when the resource's ItemType is Survey. General, correct and incorrect feedback,
        // and the assistive media, stay null when the resource lacks them. Otherwise they are
        // mapped through their helpers, and the feedback helpers receive the same mediaMetadata.
        var question = MapItem.FromResource<T>(
            resource,
            mediaMetadata,
            subject,
            itemSet,
            enemies,
            tagsResource,
            isPacsim,
            keepTextStyles) with
                       {
                           ItemPurpose = MapItemPurpose.FromKey(resource.ItemPurpose),
                           Mark = resource.Mark,
                           MarkingType = MapMarkingType.FromKey(resource.MarkingType),
                           MarkingSchemeFileId = resource.MarkingSchemeFileId,
                           IsSurvey = resource.ItemType == ItemKind.Survey,
                           GeneralFeedback = resource.GeneralFeedback == null
                               ? null
                               : MapItemFeedback.FromResource(
                                   resource.GeneralFeedback,
                                   mediaMetadata),
                           CorrectFeedback = resource.CorrectFeedback == null
                               ? null
                               : MapItemFeedback.FromResource(
                                   resource.CorrectFeedback,
                                   mediaMetadata),
                           IncorrectFeedback = resource.IncorrectFeedback == null
                               ? null
                               : MapItemFeedback.FromResource(
                                   resource.IncorrectFeedback,
                                   mediaMetadata),

                           AssistiveMedia = resource.AssistiveMedia != null
                               ? MapAssistiveMedia.FromResource(resource.AssistiveMedia)
                               : null
                       };

        // The value is still typed as T, so a details mapper can apply its own with-expression to
        // the concrete subtype.
        return question;
    }

    /// <summary>
    /// Checks the per-type lists in a fixed order and returns the key for the first non-null one,
    /// so the earlier check wins when a resource carries two lists. For example, having both a
    /// multiple-choice list and a hotspot list gives MultipleChoiceQuestion. A non-null but empty
    /// list still selects its type; for the four detailed types, Single in the details mapper then
    /// throws InvalidOperationException.
    /// </summary>
    private static ItemTypeKey DetermineType(ItemResource resource)
    {
        if (resource.MultipleChoiceQuestions != null)
            return ItemTypeKey.MultipleChoiceQuestion;
        if (resource.MultipleResponseQuestions != null)
            return ItemTypeKey.MultipleResponseQuestion;
        if (resource.EitherOrQuestions != null)
            return ItemTypeKey.EitherOrQuestion;
        if (resource.HotSpotQuestions != null)
            return ItemTypeKey.HotSpot;
        if (resource.DragAndDropQuestions != null)
            return ItemTypeKey.DragAndDropQuestion;
        if (resource.EssayQuestions != null)
            return ItemTypeKey.EssayQuestion;
        if (resource.ShortAnswerQuestions != null)
            return ItemTypeKey.ShortAnswerQuestion;
        if (resource.NumericalEntryQuestions != null)
            return ItemTypeKey.NumericalEntryQuestion;
        if (resource.FillInTheBlankQuestions != null)
            return ItemTypeKey.FillInTheBlankQuestion;
        if (resource.SelectFromAListQuestions != null)
            return ItemTypeKey.SelectFromAListQuestion;
        if (resource.VoiceCaptureQuestions != null)
            return ItemTypeKey.VoiceCaptureQuestion;
        if (resource.LikertQuestions != null) return ItemTypeKey.LikertQuestion;
        if (resource.FileAttachQuestions != null) return ItemTypeKey.FileAttachQuestion;
        if (resource.MatchingBoxesQuestions != null)
            return ItemTypeKey.MatchingBoxesQuestion;
        if (resource.TbsQuestions != null) return ItemTypeKey.TbsQuestion;
        // Reached only when every known list is null: a resource whose ItemType is Question
        // becomes Custom, built from the common and question-wide fields alone.
        if (resource.ItemType == ItemKind.Question) return ItemTypeKey.Custom;
        // Any other case, such as a survey with none of the known lists, returns INVALID, and the
        // caller's default arm turns that into NotSupportedException.
        return ItemTypeKey.INVALID;
    }
}
