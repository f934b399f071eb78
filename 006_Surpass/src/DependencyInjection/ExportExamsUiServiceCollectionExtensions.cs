/*
 * Registers the export-exams view data provider and view service as transient on top of the shared
 * UI core, and returns the collection for chaining.
 */
using Surpass.Publisher.UI.Views._ExportExamsInternals;

namespace Surpass.DependencyInjection;

public static class ExportExamsUiServiceCollectionExtensions
{
    public static IServiceCollection AddExportExamsUI(this IServiceCollection services)
    {
        services.AddUiCore();
        services.AddTransient<IExportExamsViewDataProvider, ExportExamsViewDataProvider>();
        services.AddTransient<IExportExamsViewService, ExportExamsViewService>();

        return services;
    }
}
