/*
 * Extension methods on the porting configuration that set up the Surpass API services and register
 * the SyreRia item provider as transient, so each resolution gets a new instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using System;

namespace Surpass.Export.DependencyInjection;

public static partial class DataProvidersRegistrations
{
    public static void UseSyreRiaSurpassApiDataProviders(this ItemPortingConfiguration configuration)
    {
        // The empty delegate leaves the API options at their defaults.
        UseSyreRiaSurpassApiDataProviders(configuration, opt => {});
    }

    public static void UseSyreRiaSurpassApiDataProviders(this ItemPortingConfiguration configuration, Action<SurpassApiOptions> options)
    {
        configuration
            .Services
            .UseSurpassApi(options)
            .AddTransient<SyreRia.ISurpassApiItemProvider, SyreRia.SurpassApiItemProvider>();
    }
}
