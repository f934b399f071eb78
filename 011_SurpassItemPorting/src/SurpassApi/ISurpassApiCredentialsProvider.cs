/*
 * Exposes API credentials that callers can both read and replace.
 */
namespace Surpass.ItemPorting.SurpassApi;

public interface ISurpassApiCredentialsProvider
{
	SurpassApiCredentials Credentials { get; set; }
}
