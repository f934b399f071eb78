/*
 * Copies multiple-choice fields from the item resource's single multiple-choice entry onto a
 * question already filled with common item data. A record with-expression builds a new record, so
 * the passed target itself is left unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.AdobeInDesign;

class MapMultipleChoiceQuestion
{
    public static MultipleChoiceQuestion DetailsFromResource(ItemResource resource, MultipleChoiceQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        var singleQuestion = resource.MultipleChoiceQuestions.Single();

        return target with
        {
            Randomise = singleQuestion.Randomise,
            Options = singleQuestion.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
            AnswerWidthRatio = singleQuestion.AnswerWidthRatio.HasValue 
                ? MapAnswerWidthRatio.FromKey(singleQuestion.AnswerWidthRatio.Value) 
                : null,
            TableOptionsHtml = singleQuestion.TableOptionsHtml,
            AddLabelsToOptions = singleQuestion.AddLabelsToOptions == true
        };
    }
}
