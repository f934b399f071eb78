/*
 * Fills in the multiple response details of a question record from its item resource, returning a
 * copy made with a with expression so the target's other values are kept.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.Spreadsheet;

internal static class MapMultipleResponseQuestion
{
    public static MultipleResponseQuestion DetailsFromResource(
        ItemResource resource,
        MultipleResponseQuestion target,
        Dictionary<long, MediaMetadata> mediaMetadata
    )
    {
        // Single throws unless the item has exactly one multiple response question.
        var question = resource.MultipleResponseQuestions.Single();

        // Options keep list order. A null AnswerWidthRatio stays null, null AddLabelsToOptions and
        // PartialMarks become false, and MaxSelections and ExclusiveOptionEnabled are copied as
        // they are.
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
            AddLabelsToOptions = question.AddLabelsToOptions == true,
            PartialMarks = question.PartialMarks == true,
            MaxSelections = question.MaxSelections,
            ExclusiveOptionEnabled = question.ExclusiveOptionEnabled
        };
    }
}
