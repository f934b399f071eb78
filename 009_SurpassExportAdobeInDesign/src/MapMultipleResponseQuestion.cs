/*
 * Copies multiple-response fields from the item resource's single entry onto a question already
 * holding common item data, producing a new record through a with-expression. The nullable flags
 * for labels and partial marks fall back to false. The maximum selections and the exclusive-option
 * setting are copied unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.AdobeInDesign;

class MapMultipleResponseQuestion
{
    public static MultipleResponseQuestion DetailsFromResource(ItemResource resource, MultipleResponseQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // Single throws unless exactly one multiple-response entry exists.
        var singleQuestion = resource.MultipleResponseQuestions.Single();

        return target with
        {
            Randomise = singleQuestion.Randomise,
            Options = singleQuestion.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
            AnswerWidthRatio = singleQuestion.AnswerWidthRatio.HasValue 
                ? MapAnswerWidthRatio.FromKey(singleQuestion.AnswerWidthRatio.Value) 
                : null,
            TableOptionsHtml = singleQuestion.TableOptionsHtml,
            AddLabelsToOptions = singleQuestion.AddLabelsToOptions ?? false,
            PartialMarks = singleQuestion.PartialMarks ?? false,
            MaxSelections = singleQuestion.MaxSelections,
            ExclusiveOptionEnabled = singleQuestion.ExclusiveOptionEnabled,
        };
    }
}
