/*
 * Immutable positional record holding the API base URL plus Basic-auth username and password.
 */
namespace Surpass.Common.SurpassApi;

public record SurpassApiCredentials(string SurpassUrl, string Username, string Password)
{
}
