/*
 * Fills the multiple-response fields of an already mapped MultipleResponseQuestion from the
 * resource's single multiple-response entry. Besides the fields it shares with multiple choice, it
 * adds partial marks, the selection limit and the exclusive-option flag.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapMultipleResponseQuestion
{
    /// <summary>
    /// Each Single call throws unless exactly one entry exists. A null AddLabelsToOptions reads as
    /// false, and a null PartialMarks becomes its type's default value. MaxSelections and
    /// ExclusiveOptionEnabled are copied as they are.
    /// </summary>
    public static MultipleResponseQuestion DetailsFromResource(ItemResource resource,
            MultipleResponseQuestion target,
            Dictionary<long, MediaMetadata> mediaMetadata) => target with
            {
                Randomise = resource.MultipleResponseQuestions
                    .Single()
                    .Randomise,
                Options = resource.MultipleResponseQuestions
                    .Single()
                    .OptionList.Options
                    .Select(x => MapItemOption.FromResource(x, mediaMetadata))
                    .ToArray(),
                AnswerWidthRatio = resource.MultipleResponseQuestions.Single().AnswerWidthRatio is { } answerWidthRatio ? MapAnswerWidthRatio.FromKey(answerWidthRatio) : null,
                TableOptionsHtml = resource.MultipleResponseQuestions.Single().TableOptionsHtml,
                AddLabelsToOptions = resource.MultipleResponseQuestions.Single().AddLabelsToOptions == true,
                PartialMarks = resource.MultipleResponseQuestions.Single()
                    .PartialMarks.GetValueOrDefault(),
                MaxSelections = resource.MultipleResponseQuestions.Single()
                    .MaxSelections,
                ExclusiveOptionEnabled = resource.MultipleResponseQuestions.Single()
                    .ExclusiveOptionEnabled
            };
}
