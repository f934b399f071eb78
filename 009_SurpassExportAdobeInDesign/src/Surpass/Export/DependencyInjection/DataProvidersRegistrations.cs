/*
 * Adds the Surpass API client and the item provider to the service collection, optionally
 * configuring the API options.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Export;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.DependencyInjection;

public static partial class DataProvidersRegistrations
{
    public static void UseAdobeInDesignSurpassApiDataProviders(this ItemPortingConfiguration configuration)
    {
        // The parameterless form passes a no-op delegate, so no options are changed here.
        UseAdobeInDesignSurpassApiDataProviders(configuration, _ => { });
    }

    public static void UseAdobeInDesignSurpassApiDataProviders(this ItemPortingConfiguration configuration,
        Action<SurpassApiOptions> options)
    {
        configuration.Services.UseSurpassApi(options)
            .AddTransient<ISurpassApiItemProvider, SurpassApiItemProvider>();
    }
}
