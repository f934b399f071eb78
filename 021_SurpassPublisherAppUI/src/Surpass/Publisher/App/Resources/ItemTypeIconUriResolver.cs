/*
 * Maps an ItemType to a PNG in the UI assembly's item-type icon folder and returns it as an
 * absolute pack URI. GetIconUri looks up the file name and joins it to the root. UnknownIcon gives
 * a separate fallback URI, because the lookup throws for Unknown and for any unlisted type.
 */
using Surpass.Domain;

namespace Surpass.Publisher.App.Resources
{
    internal class ItemTypeIconUriResolver
    {
        /// <summary>
        /// Pack URI into the Surpass.Publisher.App.UI assembly's resources; file names are appended
        /// to it with Path.Combine.
        /// </summary>
        private const string _root = @"pack://application:,,,/Surpass.Publisher.App.UI;component/Resources/Images/ItemTypeIcons";

        /// <summary>
        /// Builds a new Uri on each access and is not used by GetIconUri.
        /// </summary>
        public static Uri UnknownIcon => new Uri(Path.Combine(_root, "unknown.png"));

        public static Uri GetIconUri(ItemType itemType)
        {
            var fileName = GetFileName(itemType);
            // Example: ItemType.Essay yields the root joined with essay.png, as an absolute URI.
            return new Uri(Path.Combine(_root, fileName), UriKind.Absolute);
        }

        private static string GetFileName(ItemType itemType)
        {
            // Table and GenericTable share one icon; Unknown and any value not listed throw
            // NotImplementedException rather than falling back to unknown.png.
            var fileName = itemType switch
            {
                ItemType.CQTItem => "cqt.png",
                ItemType.CustomItem => "custom.png",
                ItemType.DragDrop => "drag_and_drop.png",
                ItemType.EitherOr => "either_or.png",
                ItemType.EquationEntry => "equation.png",
                ItemType.Essay => "essay.png",
                ItemType.EssaySurvey => "essay_survey.png",
                ItemType.FileCapture => "file_attach.png",
                ItemType.FinishPage => "finish_page.png",
                ItemType.FractionItem => "fraction_item.png",
                ItemType.HotSpot => "hotspot.png",
                ItemType.InfoPage => "info_page.png",
                ItemType.Intro => "intro_page.png",
                ItemType.ItemSet => "item_set.png",
                ItemType.LikertSurvey => "likert.png",
                ItemType.Matching => "matching.png",
                ItemType.MCQ => "mcq.png",
                ItemType.MCQSurvey => "mcq_survey.png",
                ItemType.MRQ => "mrq.png",
                ItemType.MRQSurvey => "mrq_survey.png",
                ItemType.NumEntry => "numerical_entry.png",
                ItemType.SelectFromList => "select_from_list.png",
                ItemType.ShortAnswerEntry => "short_answer.png",
                ItemType.Spreadsheet => "spreadsheet.png",
                ItemType.Table or ItemType.GenericTable => "table.png",
                ItemType.Tbs => "tbs.png",
                ItemType.VoiceCapture => "voice_capture.png",
                ItemType.Unknown => throw new NotImplementedException(),
                _ => throw new NotImplementedException()
            };
            return fileName;
        }
    }
}
