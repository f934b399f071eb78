/*
 * Builds a multiple-choice question result from the API v2 item response and the matching OAPI
 * question. It starts from the shared base mapping and adds the paired options and the mark type.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    internal class MapMultipleChoiceQuestionResult : MapItemResult
    {
        public static MultipleChoiceQuestionResult FromResource(SurpassApiSdk.DataContracts.Result.ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
        {
            var oapiQuestion = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);
            // Only the first multiple-choice model is read, and First throws if that list is
            // empty.
            var response = apiV2Item.ItemResponse.MultipleChoiceModel.First();

            // Both option lists are sorted by Label and paired by position. Zip stops at the
            // shorter list, so 4 response options against 3 answer options yield 3 mapped options.
            return MapBase<MultipleChoiceQuestionResult>(apiV2Item, oapiItem, index) with
            {
                Options = [.. response
                    .OptionList.OrderBy(x => x.Label)
                    .Zip(oapiQuestion.AnswerOptions.OrderBy(x => x.Label))
                    .Select(x => MapItemResponseOption.FromResource(x.First, x.Second))],
                MarkType = response.MarkType,
            };
        }
    }
}
