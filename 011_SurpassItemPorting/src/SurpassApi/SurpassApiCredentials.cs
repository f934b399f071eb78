/*
 * Holds the Surpass base URL and the login used to call it.
 */
namespace Surpass.ItemPorting.SurpassApi;
public record SurpassApiCredentials(
       string SurpassUrl,
       string Username,
       string Password
);
