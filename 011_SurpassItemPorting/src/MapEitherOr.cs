/*
 * Fills the either/or fields of an already mapped EitherOrQuestion from the one entry in the
 * resource's EitherOrQuestions list. Each option goes through MapItemOption, and the width ratio
 * goes through MapAnswerWidthRatio.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

internal class MapEitherOr
{
    /// <summary>
    /// Each Single call throws unless the list holds exactly one entry. A null width ratio stays
    /// null instead of being converted.
    /// </summary>
    public static EitherOrQuestion DetailsFromResource(ItemResource resource,
            EitherOrQuestion target,
            Dictionary<long, MediaMetadata> mediaMetadata) => target with
            {
                Randomise = resource.EitherOrQuestions
                    .Single()
                    .Randomise,
                Options = resource.EitherOrQuestions.Single()
                    .OptionList.Options
                    .Select(x => MapItemOption.FromResource(x, mediaMetadata))
                    .ToArray(),
                AnswerWidthRatio = resource.EitherOrQuestions.Single().AnswerWidthRatio is { } answerWidthRatio ? MapAnswerWidthRatio.FromKey(answerWidthRatio) : null,
            };
}
