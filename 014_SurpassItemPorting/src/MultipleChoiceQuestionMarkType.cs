/*
 * Mark type for multiple choice questions. Standard is 0 and therefore the default.
 */
namespace Surpass.ItemPorting;

public enum MultipleChoiceQuestionMarkType
{
    Standard = 0,
    Weighted = 1
}
