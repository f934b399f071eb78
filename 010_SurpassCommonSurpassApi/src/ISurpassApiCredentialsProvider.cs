/*
 * Exposes SurpassApiCredentials through a property that callers can read and replace.
 */
namespace Surpass.Common.SurpassApi;

public interface ISurpassApiCredentialsProvider
{
    SurpassApiCredentials Credentials { get; set; }
}
