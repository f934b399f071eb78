/*
 * Decides whether an item resource is a basic page: it counts as one only when all fourteen
 * question collections are null and ItemType still has the default ItemKind value.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Common.SurpassApi;

public static class BasicPageChecker
{
    public static bool IsBasicPage(ItemResource resource)
    {
        // A collection that is present but empty still makes this return false, because only null
        // counts as absent.
        return resource.MultipleChoiceQuestions == null
            && resource.MultipleResponseQuestions == null
            && resource.EitherOrQuestions == null
            && resource.DragAndDropQuestions == null
            && resource.ShortAnswerQuestions == null
            && resource.EssayQuestions == null
            && resource.NumericalEntryQuestions == null
            && resource.FillInTheBlankQuestions == null
            && resource.SelectFromAListQuestions == null
            && resource.VoiceCaptureQuestions == null
            && resource.LikertQuestions == null
            && resource.FileAttachQuestions == null
            && resource.MatchingBoxesQuestions == null
            && resource.HotSpotQuestions == null
            && resource.ItemType == default(ItemKind);
    }
}
