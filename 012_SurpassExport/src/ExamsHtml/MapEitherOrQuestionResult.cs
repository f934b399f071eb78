using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal class MapEitherOrQuestionResult : MapItemResult
{
    /// <summary>
    /// Throws if the item has no either-or response model.
    /// </summary>
    public static new EitherOrQuestionResult FromResource(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
    {
        OptionsChoiceQuestionOapiResource oapiQuestion = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);

        var apiOptions = apiV2Item.ItemResponse.EitherOrModel.First().OptionList;
        var oapiOptions = oapiQuestion.AnswerOptions;

        // Starting from API V2, options are ordered which is not consistent with the previous version of the API.
        // The reason is that OAPI used a Dictionary, where the keys are "Option1..8", and therefore couldn't
        // keep the right ordering.
        //
        // It's a bit unfortunate, because we assume that the contents of both APIs have the same ordering.
        //
        // Another possibility would be to parse the correct answers from the OAPI output, and compare them using
        // the option's content (removing special characters, first), against the answer options from the API V2.
        // Both alternatives would not be optimal.

        return MapBase<EitherOrQuestionResult>(apiV2Item, oapiItem, index) with
        {
            Options = [.. apiOptions.OrderBy(x => x.Correct)
                                  .Zip(oapiOptions.OrderBy(x => x.Correct))
                                  .Select(x => MapItemResponseOption.FromResource(x.First, x.Second))],
        };
    }
}
