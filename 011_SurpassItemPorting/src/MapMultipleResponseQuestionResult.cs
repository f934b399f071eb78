/*
 * Builds a multiple-response question result from the API v2 item response and the OAPI question.
 * It extends the base mapping with label-paired options, scoring combinations and the mark type.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    internal class MapMultipleResponseQuestionResult : MapItemResult
    {
        public static MultipleResponseQuestionResult FromResource(SurpassApiSdk.DataContracts.Result.ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
        {
            var oapiQuestion = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);
            // Only the first multiple-response model is read, and First throws if that list is
            // empty.
            var response = apiV2Item.ItemResponse.MultipleResponseModel.First();

            // Options are paired by sorted Label, and Zip trims to the shorter list. A null
            // Combinations list is stored as an empty array.
            return MapBase<MultipleResponseQuestionResult>(apiV2Item, oapiItem, index) with
            {
                Options = [.. response
                    .OptionList.OrderBy(x => x.Label)
                    .Zip(oapiQuestion.AnswerOptions.OrderBy(x => x.Label))
                    .Select(x => MapItemResponseOption.FromResource(x.First, x.Second))],
                Combination = response.Combinations?.Select(MapItemResponseOptionCombination.FromResource).ToArray() ?? [],
                MarkType = response.MarkType,
            };
        }
    }
}
