/*
 * Maps a multiple response item to its result by combining the first response model, its options
 * and combinations with the OAPI answer options.
 */
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.ExamsHtml;

internal class MapMultipleResponseQuestionResult : MapItemResult
{
    public static new MultipleResponseQuestionResult FromResource(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
    {
        var oapiOptionsChoice = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);

        var apiResponse = apiV2Item.ItemResponse.MultipleResponseModel.First();
        var apiOptions = apiResponse.OptionList;
        var apiOapiOptions = oapiOptionsChoice.AnswerOptions;

        var result = MapBase<MultipleResponseQuestionResult>(apiV2Item, oapiItem, index) with { MarkType = Enum.Parse<MultipleResponseQuestionMarkType>(apiResponse.MarkType) };

        // Options are paired by position after sorting both lists by Label; Zip drops extras from
        // the longer list.
        result.Options = apiOptions.OrderBy(x => x.Label).Zip(apiOapiOptions.OrderBy(x => x.Label)).Select(x => MapItemResponseOption.FromResource(x.Item1, x.Item2)).ToArray();

        // No combinations gives an empty array.
        result.Combination = apiResponse.Combinations?.Select(MapItemResponseOptionCombination.FromResource).ToArray() ?? [];

        return result;
    }
}
