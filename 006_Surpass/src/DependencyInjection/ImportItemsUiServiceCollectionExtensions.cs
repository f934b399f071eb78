/*
 * Registers the import-items UI: the shared UI core, a transient view data provider and view
 * service, and the item-import report view with its serializer.
 */
using Surpass.Publisher.UI;
using Surpass.Publisher.UI.Views._ImportReportInternals;
using Surpass.Publisher.UI.Views._ImportItemsInternals;
using Surpass.Publisher.UI.Views;

namespace Surpass.DependencyInjection;

public static class ImportItemsUiServiceCollectionExtensions
{
    public static IServiceCollection AddImportItemsUI(this IServiceCollection services)
    {
        services.AddUiCore();
        services.AddTransient<IImportItemsViewDataProvider, ImportItemsViewDataProvider>();
        services.AddTransient<IImportItemsViewService, ImportItemsViewService>();

        services.AddReport();

        return services;
    }

    /// <summary>
    /// Binds the generic report view to ItemImportReport and picks the CSV serializer for it; plain
    /// AddTransient means a second call adds duplicate registrations, and resolving a single
    /// service returns the last one.
    /// </summary>
    private static IServiceCollection AddReport(this IServiceCollection services)
    {
        services.AddTransient<IReportViewService<ItemImportReport>, ReportViewService<ItemImportReport>>();
        services.AddTransient<IReportSerializer<ItemImportReport>, ItemImportReportCsvSerializer>();
        return services;
    }
}
