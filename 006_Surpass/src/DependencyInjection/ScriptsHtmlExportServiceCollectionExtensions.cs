/*
 * Registers the scripts HTML export and its data provider as transient, plus a system TimeProvider
 * singleton for code that needs the current time.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using NLog;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

namespace Surpass.DependencyInjection;

public static class ScriptsHtmlExportServiceCollectionExtensions
{
    public static IServiceCollection AddScriptsHtmlExportFeature(this IServiceCollection services)
    {
        services.AddTransient<IScriptsHtmlExport, ScriptsHtmlExport>();
        services.AddTransient<IScriptsHtmlExportDataProvider, ScriptsHtmlExportDataProvider>();

        // Register TimeProvider if not already registered
        services.TryAddSingleton(TimeProvider.System);

        return services;
    }
}
