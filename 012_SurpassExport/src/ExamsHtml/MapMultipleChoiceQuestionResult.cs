/*
 * Builds a multiple-choice result from the common item fields, a mark type and options that pair
 * each API V2 option with the OAPI option of the same label.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal class MapMultipleChoiceQuestionResult : MapItemResult
{
    public static new MultipleChoiceQuestionResult FromResource(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
    {
        OptionsChoiceQuestionOapiResource oapiQuestion = EnsureOfType<OptionsChoiceQuestionOapiResource>(oapiItem);

        // Only the first multiple-choice model is read, and First throws if there is none.
        var apiMultipleChoiceResource = apiV2Item.ItemResponse.MultipleChoiceModel.First();
        var apiOptions = apiMultipleChoiceResource.OptionList;
        var oapiOptions = oapiQuestion.AnswerOptions;

        // Enum.Parse throws if MarkType names no member. Both lists are sorted by label and
        // zipped, so V2 labels B, A and OAPI labels A, B pair A with A; Zip stops at the shorter
        // list.
        return MapBase<MultipleChoiceQuestionResult>(apiV2Item, oapiItem, index) with
        {
            MarkType = Enum.Parse<MultipleChoiceQuestionMarkType>(apiMultipleChoiceResource.MarkType),
            Options = [.. apiOptions.OrderBy(x => x.Label)
                                  .Zip(oapiOptions.OrderBy(x => x.Label))
                                  .Select(x => MapItemResponseOption.FromResource(x.First, x.Second))],
        };
    }
}
