/*
 * Maps each item type to a pack URI for its icon image inside the Publisher assembly. A fixed URI
 * is also provided for the unknown icon.
 */
using System;
using System.IO;
using Surpass.Domain;

namespace Surpass.Publisher.Resources;

internal class ItemTypeIconUriResolver
{
    /// <summary>
    /// Pack URI of the ItemTypeIcons resource folder; each icon's file name is combined onto it.
    /// </summary>
    private const string _root = "pack://application:,,,/Surpass.Publisher;component/Resources/Images/ItemTypeIcons";

    /// <summary>
    /// A new Uri is built on each access. This is the only icon URI that does not go through
    /// GetFileName.
    /// </summary>
    public static Uri UnknownIcon => new(Path.Combine(_root, "unknown.png"));

    /// <summary>
    /// The file name is resolved first, so an unmapped type throws before any Uri is built. For
    /// example, ItemType.Likert yields the root combined with likert.png.
    /// </summary>
    public static Uri GetIconUri(ItemType itemType)
    {
        var fileName = GetFileName(itemType);

        // UriKind.Absolute makes construction throw if the combined string is not an absolute URI.
        return new Uri(Path.Combine(_root, fileName), UriKind.Absolute);
    }

    /// <summary>
    /// Every ItemType needs a case, or GetIconUri throws NotImplementedException. TableEntry and
    /// CqtTable share table.png.
    /// </summary>
    private static string GetFileName(ItemType itemType) =>
        itemType switch
        {
            ItemType.Essay => "essay.png",
            ItemType.FileAttach => "file_attach.png",
            ItemType.InformationPage => "info_page.png",
            ItemType.MatchingBoxes => "matching.png",
            ItemType.MultipleChoice => "mcq.png",
            ItemType.MultipleResponse => "mrq.png",
            ItemType.NumericalEntry => "numerical_entry.png",
            ItemType.DragAndDrop => "drag_and_drop.png",
            ItemType.IntroductionPage => "intro_page.png",
            ItemType.SelectFromAList => "select_from_list.png",
            ItemType.ShortAnswer => "short_answer.png",
            ItemType.EitherOr => "either_or.png",
            ItemType.TableEntry => "table.png",
            ItemType.HotSpot => "hotspot.png",
            ItemType.EquationEntry => "equation.png",
            ItemType.FinishPage => "finish_page.png",
            ItemType.VoiceCapture => "voice_capture.png",
            ItemType.EssaySurvey => "essay_survey.png",
            ItemType.ItemSet => "item_set.png",
            ItemType.MultipleChoiceSurvey => "mcq_survey.png",
            ItemType.MultipleResponseSurvey => "mrq_survey.png",
            ItemType.Likert => "likert.png",
            ItemType.TbsItem => "tbs.png",
            ItemType.CustomItem => "custom.png",
            ItemType.CqtItem => "cqt.png",
            ItemType.FractionEntryItem => "fraction_item.png",
            ItemType.Spreadsheet => "spreadsheet.png",
            ItemType.CqtTable => "table.png",

            _ => throw new NotImplementedException(),
        };
}
