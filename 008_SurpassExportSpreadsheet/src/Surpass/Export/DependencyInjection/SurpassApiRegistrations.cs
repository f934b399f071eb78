/*
 * Registers the Surpass API client and the item provider that reads items through it. The
 * parameterless overload passes an empty options callback, so the API options keep their defaults.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Api;
using Surpass.Common.SurpassApi;
using Surpass.Export.Spreadsheet;

namespace Surpass.Export.DependencyInjection;

public static class SurpassApiRegistrations
{
    public static void UseSpreadsheetSurpassApiDataProviders(this ItemPortingConfiguration configuration)
    {
        configuration.UseSpreadsheetSurpassApiDataProviders(opt =>
        {
        });
    }

    public static void UseSpreadsheetSurpassApiDataProviders(this ItemPortingConfiguration configuration,
        Action<SurpassApiOptions> options)
    {
        configuration.Services.UseSurpassApi(options).AddTransient<ISurpassApiItemProvider, SurpassApiItemProvider>();
    }
}
