using System;
using System.IO;
using Surpass.Domain;

namespace Surpass.Publisher.Resources;

internal class ItemTypeIconUriResolver
{
    /// <summary>
    /// Pack URI root, so the icons load from this assembly's embedded resources.
    /// </summary>
    private const string _root = "pack://application:,,,/Surpass.Publisher.App;component/Resources/Images/ItemTypeIcons";

    /// <summary>
    /// GetIconUri never returns this; callers fall back to it themselves.
    /// </summary>
    public static Uri UnknownIcon => new(Path.Combine(_root, "unknown.png"));

    public static Uri GetIconUri(ItemType itemType)
    {
        var fileName = GetFileName(itemType);

        return new Uri(Path.Combine(_root, fileName), UriKind.Absolute);
    }

    /// <summary>
    /// Every ItemType needs a case, or GetIconUri throws NotImplementedException. StaticTable and
    /// Table share table.png.
    /// </summary>
    private static string GetFileName(ItemType itemType) =>
        itemType switch
        {
            ItemType.Essay => "essay.png",
            ItemType.FileAttachment => "file_attach.png",
            ItemType.StaticText => "info_page.png",
            ItemType.Matching => "matching.png",
            ItemType.MultipleChoice => "mcq.png",
            ItemType.MultipleResponse => "mrq.png",
            ItemType.NumericalEntry => "numerical_entry.png",
            ItemType.PlacementObjects => "drag_and_drop.png",
            ItemType.Presentation => "intro_page.png",
            ItemType.SelectFromList => "select_from_list.png",
            ItemType.ShortAnswer => "short_answer.png",
            ItemType.SortAnswers => "either_or.png",
            ItemType.StaticTable => "table.png",
            ItemType.HotSpot => "hotspot.png",
            ItemType.Equation => "equation.png",
            ItemType.Finish => "finish_page.png",
            ItemType.VoiceCapture => "voice_capture.png",
            ItemType.EssaySurvey => "essay_survey.png",
            ItemType.ItemSet => "item_set.png",
            ItemType.SurveyMultipleChoice => "mcq_survey.png",
            ItemType.SurveyMultipleResponse => "mrq_survey.png",
            ItemType.Likert => "likert.png",
            ItemType.Tbs => "tbs.png",
            ItemType.Custom => "custom.png",
            ItemType.Cqt => "cqt.png",
            ItemType.FractionItem => "fraction_item.png",
            ItemType.SpreadsheetObject => "spreadsheet.png",
            ItemType.Table => "table.png",

            _ => throw new NotImplementedException(),
        };
}
