/*
 * Holds one string value, set only at creation and defaulting to empty.
 */
namespace Surpass.Publisher.App.UI
{
    public class UserLoggedInMessage
    {
        public string SurpassUrl { get; init; } = string.Empty;
    }
}
