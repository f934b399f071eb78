/*
 * Mark type for multiple response questions. Standard is 0 and therefore the default.
 */
namespace Surpass.ItemPorting;

public enum MultipleResponseQuestionMarkType
{
    Standard = 0,
    Weighted = 1,
    Combination = 2
}
