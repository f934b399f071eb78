/*
 * Groups item types into categories: the three basic pages (introduction, information, finish) and
 * the three survey variants.
 */
namespace Surpass.Domain
{
    public static class ItemTypeExtensions
    {
        public static bool IsBasicPage(this ItemType itemType) => itemType switch
        {
            ItemType.IntroductionPage => true,
            ItemType.InformationPage => true,
            ItemType.FinishPage => true,
            _ => false,
        };

        /// <summary>
        /// Only the Survey-suffixed members match. Plain MultipleChoice, MultipleResponse and Essay
        /// return false.
        /// </summary>
        public static bool IsSurveyItem(this ItemType itemType) => itemType is
            ItemType.MultipleChoiceSurvey or
            ItemType.MultipleResponseSurvey or
            ItemType.EssaySurvey;
    }
}
