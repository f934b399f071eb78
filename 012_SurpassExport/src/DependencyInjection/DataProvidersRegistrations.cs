/*
 * Registers the exam-export data providers on the configuration's services: the default Surpass
 * API setup plus a transient test-result provider.
 */
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Export.ExamsHtml;
using System;

namespace Surpass.Export.DependencyInjection;

public static partial class DataProvidersRegistrations
{
    /// <summary>
    /// Passes an empty action, so the API options are left as the setup makes them.
    /// </summary>
    public static void UseExamsExportSurpassApiDataProviders(this ItemPortingConfiguration configuration)
        => configuration.UseExamsExportSurpassApiDataProviders(opt => { });

    /// <summary>
    /// TryAddTransient skips the provider if one is already registered, so an earlier registration
    /// wins.
    /// </summary>
    public static void UseExamsExportSurpassApiDataProviders(this ItemPortingConfiguration configuration, Action<SurpassApiOptions> options)
    {
        // Use default SurpassApi configuration, just add util specific providers
        configuration.Services.UseSurpassApi(options)
                              .TryAddTransient<ISurpassApiTestResultProvider, SurpassApiTestResultProvider>();
    }
}
