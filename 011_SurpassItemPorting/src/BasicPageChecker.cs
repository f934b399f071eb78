/*
 * Classifies an item as a basic page: a passive item with no question collection of any listed
 * kind.
 */
using SurpassApiSdk.DataContracts.Item;
namespace Surpass.ItemPorting;
public static class BasicPageChecker
{
    public static bool IsBasicPage(ItemResource resource)
    {
        // A null resource fails the pattern and gives false, and an empty but non-null question
        // collection also makes the item not basic.
        return resource is {
            MultipleChoiceQuestions:   null,
            MultipleResponseQuestions: null,
            EitherOrQuestions:         null,
            DragAndDropQuestions:      null,
            ShortAnswerQuestions:      null,
            EssayQuestions:            null,
            NumericalEntryQuestions:   null,
            FillInTheBlankQuestions:   null,
            SelectFromAListQuestions:  null,
            VoiceCaptureQuestions:     null,
            LikertQuestions:           null,
            FileAttachQuestions:       null,
            MatchingBoxesQuestions:    null,
            TbsQuestions:              null,
            HotSpotQuestions:          null,
            ItemType:                  ItemKind.Passive
        };
    }
}
