/*
 * Registers the export-exams tab: the UI core, then the data provider, tab service and exporter as
 * transients (new instances on each resolution), plus TimeProvider.System as a singleton.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.App.UI.MainView.ExportExamsTab;

namespace Surpass.DependencyInjection;

public static class ExportExamsTabUIServiceCollectionExtensions
{
    public static IServiceCollection AddExportExamsTabUI(this IServiceCollection services)
    {
        return services.AddUiCore()
            .AddTransient<IExportExamsTabDataProvider, ExportExamsTabDataProvider>()
            .AddTransient<IExportExamsTabService, ExportExamsTabService>()
            .AddTransient<IExamsExporter, ExamsExporter>()
            .AddSingleton(TimeProvider.System);
    }
}
