using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Common.SurpassApi;
using Surpass.DependencyInjection;
using Surpass.Export;
using Surpass.Export.DependencyInjection;
using Surpass.Import.DependencyInjection;
using Surpass.Publisher;
using Surpass.Publisher.Features.Login;
using Surpass.Publisher.UI;
using Surpass.Publisher.UI.Components;
using Surpass.Publisher.UI.Components._ItemListLiveSearchInternals;
using Surpass.Publisher.UI.Views._ExportExamsInternals;
using Surpass.Publisher.UI.Views._ImportItemsInternals;
using Surpass.Publisher.UI.Views._ImportReportInternals;
using Surpass.Publisher.UI.Views._PublishItemsInternals;
using Surpass.Publisher.UI.Views._PublishReportInternals;

namespace Surpass.Tests;

/// <summary>
/// The program's service registrations as PublisherApp.RegisterServices makes them, less the UI:
/// the part that compiles in Surpass.Core (later jobs add their lines here as theirs compile).
/// </summary>
public static class ProgramServices
{
    private static readonly AppInfo AppInfo = new("Surpass Publisher", "1.0.0");

    public static ServiceCollection Create(IConfiguration? config = null)
    {
        config ??= new ConfigurationBuilder().Build();
        var services = new ServiceCollection();
        services.AddSingleton<IConfiguration>(config);

        services.AddItemPorting(x =>
        {
            x.UseSurpassApiContentProviders(d =>
            {
                d.UserAgent = new(AppInfo.UserAgent.Product!.Name, AppInfo.Version);
                d.RequestsPerSecond = 5;
            });

            x.UseSyreRiaExport();
            x.UseSpreadsheetExport();
            x.UseInDesignDocumentExport();
            x.UseScriptExport();
            x.UseOpenCvVideoThumbnailGenerator();
            x.UseZipArchiver();
            x.Services.UseSpreadsheetImport();
        });

        services
            .AddSingleton(AppInfo)
            .AddSurpassApi(x =>
            {
                x.UserAgent = new(AppInfo.UserAgent.Product!.Name, AppInfo.Version);
                x.RequestsPerSecond = 5;
            })
            .AddLoginFeature()
            .AddAutoUpdateFeature(config, AppInfo)
            .AddScriptsHtmlExportFeature()
            .AddPublishFeature()
            .AddSpreadsheetImportFeature()
            .AddLogging();

        // The Core part of AddExportExamsUI (the exam session's lookups), whose file builds with the
        // WPF project.
        services.AddTransient<IExportExamsViewDataProvider, ExportExamsViewDataProvider>();
        services.AddTransient<IExportExamsViewService, ExportExamsViewService>();

        // The Core part of AddImportItemsUI (subjects and the import report), whose file builds with
        // the WPF project.
        services.AddTransient<IImportItemsViewDataProvider, ImportItemsViewDataProvider>();
        services.AddTransient<IImportItemsViewService, ImportItemsViewService>();
        services.AddTransient<IReportViewService<ItemImportReport>, ReportViewService<ItemImportReport>>();
        services.AddTransient<IReportSerializer<ItemImportReport>, ItemImportReportCsvSerializer>();

        // The Core part of AddUiComponents and AddPublishItemsUI (the item list live search and the
        // list's items), whose files build with the WPF project.
        services.AddTransient<IItemListLiveSearchDataProvider, ItemListLiveSearchDataProvider>();
        services.AddTransient<IItemListLiveSearchService, ItemListLiveSearchService>();
        services.AddTransient<IPublishItemsViewService, PublishItemsViewService>();
        services.AddTransient<IPublishItemsViewDataContext, PublishItemsViewDataContext>();

        // The Core part of AddPublishWizardUI (the publish report), whose file builds with the WPF
        // project.
        services.AddTransient<IReportViewService<ItemExportReport>, ReportViewService<ItemExportReport>>();
        services.AddTransient<IReportSerializer<ItemExportReport>, ItemExportReportPlainTextSerializer>();

        services.SetupInterceptors();
        return services;
    }

    /// <summary>
    /// The program's services, logged in to the stand-in server as its user.
    /// </summary>
    public static async Task<ServiceProvider> LoggedInAsync(StandInServer server)
    {
        var provider = Create().BuildServiceProvider(validateScopes: true);
        await provider.GetRequiredService<ILoginService>()
            .LoginAsync(server.Address.ToString(), server.UserName, server.Password);
        return provider;
    }
}
