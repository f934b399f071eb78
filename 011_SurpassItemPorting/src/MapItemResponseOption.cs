/*
 * Three overloads turn a response option into an ItemResponseOption, each pairing it with an
 * answer option from the other item source. A missing label becomes empty and missing correctness
 * becomes false.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;

namespace Surpass.ItemPorting;

internal static class MapItemResponseOption
{
    /// <summary>
    /// HTML text prefers the first answer column's content, then the option's own HtmlText, then
    /// empty. For example, an option with no answer columns and HtmlText "&lt;p&gt;A&lt;/p&gt;"
    /// keeps "&lt;p&gt;A&lt;/p&gt;".
    /// </summary>
    public static ItemResponseOption FromResource(ItemResponseOptions apiV2Option, AnswerOptionOapiResource oapiOption)
    {
        return new()
        {
            Id = apiV2Option.Id,
            Label = apiV2Option.Label ?? string.Empty,
            Correct = apiV2Option.Correct ?? false,
            IsSelected = apiV2Option.Selected,
            HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? apiV2Option.HtmlText ?? string.Empty),
            WeightedMark = apiV2Option.WeightedMark
        };
    }

    /// <summary>
    /// Unlike the other two overloads, this one has no HtmlText fallback on the response side and
    /// leaves WeightedMark unset.
    /// </summary>
    public static ItemResponseOption FromResource(BaseOptionModelResource apiV2Option, AnswerOptionOapiResource oapiOption)
    {
        return new()
        {
            Id = apiV2Option.Id,
            Label = apiV2Option.Label ?? string.Empty,
            Correct = apiV2Option.Correct ?? false,
            IsSelected = apiV2Option.Selected,
            HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? string.Empty),
        };
    }

    /// <summary>
    /// Uses the same fallbacks as the first overload, for multiple-response options, and copies
    /// WeightedMark.
    /// </summary>
    public static ItemResponseOption FromResource(ItemMultipleResponseOptions apiV2Option, AnswerOptionOapiResource oapiOption)
    {
        return new()
        {
            Id = apiV2Option.Id,
            Label = apiV2Option.Label ?? string.Empty,
            Correct = apiV2Option.Correct ?? false,
            WeightedMark = apiV2Option.WeightedMark,
            IsSelected = apiV2Option.Selected,
            HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? apiV2Option.HtmlText ?? string.Empty),
        };
    }
}
