/*
 * Carries one Surpass URL string, which is empty unless set at initialization.
 */
namespace Surpass.Publisher.UI;

public class UserLoggedInMessage
{
    public string SurpassUrl { get; init; } = String.Empty;
}
