/*
 * Starts the WPF publisher. OnStartup loads and validates appsettings.json, builds the provider
 * from RegisterServices, then starts update tracking and opens the main window through the view
 * router. A failure while loading configuration or building services is logged as fatal, shown in
 * a message box and rethrown. The static AppInfo supplies the user agents for both API clients and
 * the auto-update options, and a single help page address is shared by the settings tab and the
 * SyreRia export options.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Windows;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NLog;
using NLog.Extensions.Logging;
using Surpass.DependencyInjection;
using Surpass.ItemPorting.DependencyInjection;
using Surpass.Publisher.App.Update;
using Surpass.Publisher.App.UI;
using Surpass.Publisher.App.UI.MainView;
using Surpass.Publisher.App.UI.MainView.SettingsTab;
using Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

namespace Surpass.Publisher.App;

public partial class PublisherApp : Application
{
    private static readonly Uri _helpPageUrl = new("https://help.example/resources/changelogs/publisher-changelog/");

    /// <summary>
    /// Built once in OnStartup and afterwards only read, to resolve the update manager and the view
    /// router.
    /// </summary>
    private IServiceProvider _services;
    /// <summary>
    /// Initialized with the type, so GetVersion reads the executable's file version only once per
    /// process.
    /// </summary>
    private static readonly AppInfo _appInfo = new AppInfo("Surpass Publisher", GetVersion());

    protected override void OnStartup(StartupEventArgs e)
    {
        Logger logger = LogManager.GetCurrentClassLogger();
        try
        {
            IConfiguration config = LoadConfiguration();
            // Passing true turns on scope validation, so resolving a scoped service from the root
            // provider throws.
            _services = RegisterServices(config).BuildServiceProvider(true);
        }
        catch (Exception ex)
        {
            LogAndShowError(logger, ex);
            throw;
        }
        finally
        {
            LogManager.Shutdown();
        }

        // Setup logging dependant stuff
        base.DispatcherUnhandledException += (_, args) => LogAndShowError(logger, args.Exception);

        IUpdateManager updateManager = _services.GetRequiredService<IUpdateManager>();
        updateManager.StartTrackingUpdates();

        IViewRouter viewRouter = _services.GetRequiredService<IViewRouter>();
        viewRouter.ShowAppWindow();
    }

    private static IConfiguration LoadConfiguration()
    {
        // AddJsonFile without an optional flag throws at Build when appsettings.json is absent.
        IConfigurationRoot config = new ConfigurationBuilder()
            .AddJsonFile("appsettings.json")
            .Build();

        // Checked at startup so a bad SyreRia section stops the app before any window opens; a
        // missing section throws from GetRequiredSection.
        SyreRiaExportOptions exportOptions = config.GetRequiredSection("SyreRiaExport").Get<SyreRiaExportOptions>()!;
        // This validates a separate copy of the options; the options served through DI are bound
        // again in RegisterServices.
        Validate(exportOptions, "SyreRia publishing configuration");

        return config;
    }

    private static void Validate(IValidatableObject obj, string objName)
    {
        IEnumerable<ValidationResult> validationResults = obj.Validate(new ValidationContext(obj));
        // Example: two errors A and B produce "SyreRia publishing configuration is invalid:"
        // followed by the lines " - A;" and " - B".
        if (validationResults.Any())
        {
            throw new AppException(AppErrorCode.InvalidConfiguration,
                objName + " is invalid:" + "\n" + string.Join(";\n", validationResults.Select(e => " - " + e.ErrorMessage)));
        }
    }

    /// <summary>
    /// Returns the collection unbuilt; OnStartup builds it with scope validation.
    /// </summary>
    internal static ServiceCollection RegisterServices(IConfiguration config)
    {
        var services = new ServiceCollection();

        services.AddSingleton(config); // Application configuration
        services.AddItemPorting(x => x
            .UseSurpassApiDataProviders(e =>
            {
                // Both API clients share the product name, the version and a limit of five
                // requests per second, but each takes its own UserAgent type.
                e.UserAgent = new ItemPorting.SurpassApi.UserAgent(_appInfo.UserAgent.Product.Name, _appInfo.Version);
                e.RequestsPerSecond = 5;
            })
            .UseSyreRiaExport()
            .UseSpreadsheetExport()
            .UseOpenCvVideoThumbnailGenerator()
            .UseZipArchiver());

        services
            .AddSingleton(_appInfo)
            .AddSurpassApi(x =>
            {
                x.UserAgent = new Api.UserAgent(_appInfo.UserAgent.Product.Name, _appInfo.Version);
                x.RequestsPerSecond = 5;
            })
            .AddMainUI(x =>
            {
                // GetValue<bool> gives false when the key is missing, which hides the tab; its
                // services are still registered below.
                x.IsPublishTestTabVisible = config.GetValue<bool>("ExperimentalFeatures:IsAdaptiveTestPublishingEnabled");
            })
            .AddLoginUI()
            .AddSettingsTabUI(x => x.HelpPageUri = _helpPageUrl)
            .AddPublishItemsTabUI()
            .AddPublishTestTabUI()
            .AddExportExamsTabUI()
            .AddPublishWizardUI()
            .Configure<SyreRiaExportOptions>(x =>
            {
                // Bound first, so the fixed help page address overwrites any HelpPageUri value in
                // the section.
                config.Bind("SyreRiaExport", x);
                x.HelpPageUri = _helpPageUrl;
            });

        services.AddLogging(x => x.AddNLog(config));
        services.AddAutoUpdate(config, _appInfo);
        services.SetupInterceptors();

        return services;
    }

    /// <summary>
    /// Falls back to "0.0.0" when the process path or its product version is unavailable.
    /// </summary>
    private static string GetVersion() => Environment.ProcessPath != null ? FileVersionInfo.GetVersionInfo(Environment.ProcessPath).ProductVersion ?? "0.0.0" : "0.0.0";
    private static void LogAndShowError(Logger logger, Exception ex)
    {
        // Used for startup failures and, through DispatcherUnhandledException, for UI-thread
        // exceptions; args.Handled is left unset there, so WPF still terminates the app after the
        // box closes.
        logger.ProgramStopped(ex);
        MessageBox.Show("An unhandled error has occurred, the application will be closed. " + ex.Message,
            "Error", MessageBoxButton.OK, MessageBoxImage.Error);
    }
}
