/*
 * Builds an either-or question result: MapBase fills the shared fields, and the options pair the
 * first either-or model's option list with the other item's answer options.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using Result = SurpassApiSdk.DataContracts.Result.ItemResource;

namespace Surpass.ItemPorting;

internal class MapEitherOrQuestionResult : MapItemResult
{
    public static EitherOrQuestionResult FromResource(Result apiV2Item, ItemOapiResource oapiItem, int index)
    {
        var oapiItemOptions = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);
        // First throws if the item response has no either-or model.
        var eitherOrOptions = apiV2Item.ItemResponse.EitherOrModel.First().OptionList;
        var oapiAnswerOptions = oapiItemOptions.AnswerOptions;
            
        // Both lists are sorted by Correct so that options with the same correctness pair up, and
        // Zip stops at the shorter list.
        return MapBase<EitherOrQuestionResult>(apiV2Item, oapiItem, index) with
        {
            Options = eitherOrOptions
                .OrderBy(x => x.Correct)
                .Zip(oapiAnswerOptions.OrderBy(x => x.Correct))
                .Select(x => MapItemResponseOption.FromResource(x.First, x.Second))
                .ToArray()
        };
    }
}
