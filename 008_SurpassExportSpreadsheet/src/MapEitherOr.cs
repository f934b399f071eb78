/*
 * Adds either/or details to an already built question from the item's single either/or entry: the
 * randomise flag, the options mapped in source order, and the answer width ratio.
 */
using System.Linq;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapEitherOr
{
    public static EitherOrQuestion DetailsFromResource(ItemResource resource, EitherOrQuestion target, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // Single throws unless the resource holds exactly one either/or entry.
        var r = resource.EitherOrQuestions.Single();

        var result = target with
        {
            Randomise = r.Randomise,
            Options = r.OptionList.Options.Select(x => MapItemOption.FromResource(x, mediaMetadata)).ToArray(),
        };

        // The ratio is assigned after the copy, and a null ratio in the resource stays null.
        result.AnswerWidthRatio = r.AnswerWidthRatio is null ? null : MapAnswerWidthRatio.FromKey(r.AnswerWidthRatio.Value);

        return result;
    }
}
