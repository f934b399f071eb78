/*
 * Maps an API V2 answer option, which comes in three shapes, to one ItemResponseOption, taking its
 * HTML from the paired OAPI option. All three share these rules: a null label becomes empty, a
 * null Correct becomes false, and the HTML is the OAPI option's first answer column content when
 * present.
 */
using SurpassApiSdk.DataContracts.ItemResponse.Details;
using Surpass.Common.SurpassApi;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal static class MapItemResponseOption
{
    /// <summary>
    /// Maps an item response option from API V2, and complements some of its attributes with the content
    /// provided by OAPI. A good candidate for refactoring, but for practical purposes it works rather well.
    /// </summary>
    public static ItemResponseOption FromResource(ItemResponseOptions apiV2Option, AnswerOptionOapiResource oapiOption)
       => new ItemResponseOption
       {
           Id = apiV2Option.Id,
           Label = apiV2Option.Label ?? string.Empty,
           Correct = apiV2Option.Correct.GetValueOrDefault(),
           IsSelected = apiV2Option.Selected,
           HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? apiV2Option.HtmlText ?? string.Empty),
           WeightedMark = apiV2Option.WeightedMark,
       };

    /// <summary>
    /// This shape has no HtmlText of its own, so without OAPI content the text is empty.
    /// WeightedMark is not assigned here, so it keeps the type's default.
    /// </summary>
    public static ItemResponseOption FromResource(BaseOptionModelResource apiV2Option, AnswerOptionOapiResource oapiOption)
        => new ItemResponseOption
        {
            Id = apiV2Option.Id,
            Label = apiV2Option.Label ?? string.Empty,
            Correct = apiV2Option.Correct.GetValueOrDefault(),
            IsSelected = apiV2Option.Selected,
            HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? string.Empty),
        };

    /// <summary>
    /// As with the single-response shape, the HTML falls back from OAPI content to the option's own
    /// HtmlText and then to an empty string; WeightedMark is copied.
    /// </summary>
    public static ItemResponseOption FromResource(ItemMultipleResponseOptions apiV2Option, AnswerOptionOapiResource oapiOption)
        => new ItemResponseOption
        {
            Id = apiV2Option.Id,
            Label = apiV2Option.Label ?? string.Empty,
            Correct = apiV2Option.Correct.GetValueOrDefault(),
            WeightedMark = apiV2Option.WeightedMark,
            IsSelected = apiV2Option.Selected,
            HtmlText = (HtmlString)(oapiOption.AnswerColumns.FirstOrDefault()?.Content ?? apiV2Option.HtmlText ?? string.Empty),
        };
}
