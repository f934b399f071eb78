/*
 * Fills the either/or fields of a question that already holds the common item data. The values
 * come from the item resource's single either/or entry, and each option is mapped with the shared
 * media metadata. The width ratio stays null when the resource has none.
 */
using System.Collections.Generic;
using System.Linq;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.AdobeInDesign;

class MapEitherOr
{ 
    public static EitherOrQuestion DetailsFromResource(ItemResource resource, EitherOrQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // Single throws unless the list holds exactly one entry.
        var singleQuestion = resource.EitherOrQuestions.Single();

        return target with
        {
            Randomise = singleQuestion.Randomise,
            Options = singleQuestion.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
            AnswerWidthRatio = singleQuestion.AnswerWidthRatio.HasValue 
                ? MapAnswerWidthRatio.FromKey(singleQuestion.AnswerWidthRatio.Value) 
                : null
        };
    }
}
