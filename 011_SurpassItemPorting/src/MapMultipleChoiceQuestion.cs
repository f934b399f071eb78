/*
 * Fills the multiple-choice fields of an already mapped MultipleChoiceQuestion from the resource's
 * single multiple-choice entry: the randomise flag, the options, the width ratio, the table HTML
 * and the labels flag.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapMultipleChoiceQuestion
{
    /// <summary>
    /// Each Single call throws unless the list holds exactly one entry. AddLabelsToOptions becomes
    /// true only when the source value is true, so null reads as false.
    /// </summary>
    public static MultipleChoiceQuestion DetailsFromResource(ItemResource resource,
        MultipleChoiceQuestion target,
        Dictionary<long, MediaMetadata> mediaMetadata) => target with
    {
        Randomise = resource.MultipleChoiceQuestions
            .Single()
            .Randomise,
        Options = resource.MultipleChoiceQuestions.Single()
            .OptionList.Options
            .Select(x => MapItemOption.FromResource(x, mediaMetadata))
            .ToArray(),
        AnswerWidthRatio = resource.MultipleChoiceQuestions.Single().AnswerWidthRatio is { } answerWidthRatio ? MapAnswerWidthRatio.FromKey(answerWidthRatio) : null,
        TableOptionsHtml = resource.MultipleChoiceQuestions.Single().TableOptionsHtml,
        AddLabelsToOptions =
            resource.MultipleChoiceQuestions.Single().AddLabelsToOptions == true
    };
}
