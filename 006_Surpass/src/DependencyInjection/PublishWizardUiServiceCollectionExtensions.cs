using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Export;
using Surpass.Publisher.UI;
using Surpass.Publisher.UI.Views;
using Surpass.Publisher.UI.Views._PublishReportInternals;
using Surpass.Publisher.UI.Views._PublishWizardInternals;

namespace Surpass.DependencyInjection;

public static class PublishWizardUiServiceCollectionExtensions
{
    /// <summary>
    /// Registers the publish wizard: its steps, the SyreRia QTI options, tag group snapshot
    /// services, and a plain text report. The delegate configures SyreRiaExportOptions.
    /// </summary>
    public static IServiceCollection AddPublishWizardUI(
        this IServiceCollection services,
        Action<SyreRiaExportOptions> configureSyreRiaExport)
    {
        services.AddUiCore();
        services.AddWizard(configureSyreRiaExport);
        services.AddReport();
        return services;
    }

    private static IServiceCollection AddWizard(
        this IServiceCollection services,
        Action<SyreRiaExportOptions> configureSyreRiaExport)
    {
        services.AddTransient<IStepsFactory, StepsFactory>();
        services.AddSyreRiaQtiPublishing(configureSyreRiaExport);

        return services;
    }

    private static IServiceCollection AddSyreRiaQtiPublishing(
        this IServiceCollection services,
        Action<SyreRiaExportOptions> configureSyreRiaExportOptions)
    {
        // Options are configured here; the caller in PublisherApp binds them from the
        // SyreRiaExport section.
        services.Configure(configureSyreRiaExportOptions);
        // TryAdd keeps any snapshot services registered earlier and adds these only when none
        // exist.
        services.TryAddTransient<ITagGroupsSnapshotDataProvider, TagGroupsSnapshotDataProvider>();
        services.TryAddTransient<ITagGroupsSnapshotService, TagGroupsSnapshotService>();

        return services;
    }

    /// <summary>
    /// The report service and serializer are registered for ItemExportReport, so the publish report
    /// is written as plain text. The import feature uses CSV instead.
    /// </summary>
    private static IServiceCollection AddReport(this IServiceCollection services)
    {
        services.AddTransient<IReportViewService<ItemExportReport>, ReportViewService<ItemExportReport>>();
        services.AddTransient<IReportSerializer<ItemExportReport>, ItemExportReportPlainTextSerializer>();
        return services;
    }
}
