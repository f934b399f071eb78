/*
 * Grouping helpers over ItemType that tell plain page types and survey variants apart.
 */
namespace Surpass.Domain
{
    public static class ItemTypeExtensions
    {
        /// <summary>
        /// True only for introduction, information and finish pages.
        /// </summary>
        public static bool IsBasicPage(this ItemType itemType)
        {
	        return
		        itemType == ItemType.IntroductionPage ||
		        itemType == ItemType.InformationPage ||
		        itemType == ItemType.FinishPage;
        }
        
	    /// <summary>
	    /// True only for the three survey variants: multiple choice, multiple response and essay.
	    /// </summary>
	    public static bool IsSurveyItem(this ItemType itemType)
	    {
		    return itemType == ItemType.MultipleChoiceSurvey ||
			    itemType == ItemType.MultipleResponseSurvey ||
			    itemType == ItemType.EssaySurvey;
	    }
    }
}
