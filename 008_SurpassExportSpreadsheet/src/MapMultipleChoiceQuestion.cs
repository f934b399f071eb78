/*
 * Fills in the multiple choice details of a question record from its item resource, using a with
 * expression so the target's other values carry over into the returned copy.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.Spreadsheet;

internal static class MapMultipleChoiceQuestion
{
    public static MultipleChoiceQuestion DetailsFromResource(
        ItemResource resource,
        MultipleChoiceQuestion target,
        Dictionary<long, MediaMetadata> mediaMetadata
    )
    {
        // Single throws unless the item has exactly one multiple choice question.
        var question = resource.MultipleChoiceQuestions.Single();

        // Options map in list order with the shared metadata; a null AnswerWidthRatio stays null,
        // and a null AddLabelsToOptions counts as false.
        return target with
        {
            Randomise = question.Randomise,
            Options = question
                .OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata))
                .ToArray(),
            AnswerWidthRatio =
                question.AnswerWidthRatio == null
                    ? null
                    : MapAnswerWidthRatio.FromKey(question.AnswerWidthRatio.Value),
            TableOptionsHtml = question.TableOptionsHtml,
            AddLabelsToOptions = question.AddLabelsToOptions == true
        };
    }
}
