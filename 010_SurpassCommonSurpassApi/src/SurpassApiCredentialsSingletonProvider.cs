/*
 * Holds one settable credentials value; registered as a singleton, every consumer sees what was
 * last set.
 */
namespace Surpass.Common.SurpassApi;

public class SurpassApiCredentialsSingletonProvider : ISurpassApiCredentialsProvider
{
    public SurpassApiCredentials? Credentials { get; set; }
}
