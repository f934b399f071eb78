/*
 * Declares a parameterless Create method that yields an ISurpassApiClient.
 */
namespace Surpass.Common.SurpassApi;

using SurpassApiSdk.Interfaces;

public interface IPrimarySurpassApiClientFactory
{
    ISurpassApiClient Create();
}
