/*
 * Starts the WPF application: it loads and validates appsettings.json, builds the service
 * container from RegisterServices with scope validation, and hooks the handlers for unhandled UI
 * errors and process exit. It then starts update tracking and shows the main window through the
 * view router. Failures while loading configuration or building the container are logged, shown in
 * a message box and rethrown. The static AppInfo and help link feed the user-agent and option
 * setup during registration.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NLog;
using NLog.Extensions.Logging;
using Surpass.DependencyInjection;
using Surpass.Export.DependencyInjection;
using Surpass.Import.DependencyInjection;
using Surpass.Import.Spreadsheet;
using Surpass.Publisher.UI.Views;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Windows;

namespace Surpass.Publisher;

public partial class PublisherApp : Application
{
    /// <summary>
    /// Used as the help link in both the settings view options and the publish wizard options.
    /// </summary>
    private static readonly Uri _helpPageUrl = new Uri("https://help.vendor.example/resources/changelogs/publisher-changelog/");
    /// <summary>
    /// The static initializer calls GetVersion once; the version falls back to 0.0.0 when the
    /// product version can't be read.
    /// </summary>
    private static readonly AppInfo _appInfo = new("Surpass Publisher", GetVersion());
    /// <summary>
    /// Set in OnStartup; it stays null if building the container throws.
    /// </summary>
    private IServiceProvider? _services;

    protected override void OnStartup(StartupEventArgs e)
    {
        var logger = LogManager.GetCurrentClassLogger();

        try
        {
            // Configuration is loaded and validated before any service is registered, so a bad
            // appsettings.json stops startup at this point.
            var config = LoadConfiguration();
            // validateScopes makes the provider throw when a scoped service is resolved from the
            // root provider or injected into a singleton.
            _services = RegisterServices(config).BuildServiceProvider(validateScopes: true);
        }
        catch (Exception ex)
        {
            // The error is logged and shown to the user, then rethrown so that startup does not go
            // on without a container.
            LogAndShowError(logger, ex);
            throw;
        }
        finally
        {
            LogManager.Shutdown();
        }

        // Handled is never set, so after the message box WPF still treats the exception as
        // unhandled.
        DispatcherUnhandledException += (_, args) => LogAndShowError(logger, args.Exception);

        // ProcessExit handlers are synchronous, so the code blocks on the store's async dispose
        // until it completes; GetService returns null when no store is registered, and the type
        // check then skips disposal.
        AppDomain.CurrentDomain.ProcessExit += (_, _) =>
        {
            var store = _services?.GetService<IImportSessionStore>();

            if (store is IAsyncDisposable disposable)
            {
                disposable.DisposeAsync().AsTask().GetAwaiter().GetResult();
            }
        };

        // _services is non-null here, because any failure in the try block is rethrown.
        var updateManager = _services.GetRequiredService<Features.AutoUpdate.IUpdateManager>();
        updateManager.StartTrackingUpdates();
        _services.GetRequiredService<UI.IViewRouter>().ShowAppWindow();
    }

    private static IConfiguration LoadConfiguration()
    {
        // AddJsonFile without the optional flag throws when appsettings.json is absent.
        var config = new ConfigurationBuilder()
            .AddJsonFile("appsettings.json")
            .Build();

        // GetRequiredSection throws when SyreRiaExport is missing, so the options are checked
        // only after that.
        Validate(
            config.GetRequiredSection("SyreRiaExport").Get<SyreRiaExportOptions>()!,
            "SyreRia publishing configuration");

        return config;
    }

    private static void Validate(IValidatableObject obj, string objName)
    {
        // Only the object's own IValidatableObject rules run here; attribute annotations on its
        // properties are not evaluated.
        var results = obj.Validate(new ValidationContext(obj));

        if (results.Any())
        {
            // For example, errors A and B give the header line followed by " - A;" and " - B" on
            // the next lines.
            var message = $"{objName} is invalid:\n" +
                string.Join(
                    ";\n",
                    results.Select(e => $" - {e.ErrorMessage}"));

            // OnStartup catches this, logs it, shows the message and rethrows.
            throw new AppException(AppErrorCode.ConfigurationError, message);
        }
    }

    /// <summary>
    /// Returns the collection unbuilt; OnStartup builds it with scope validation.
    /// </summary>
    internal static ServiceCollection RegisterServices(IConfiguration config)
    {
        var services = new ServiceCollection();
        // The variable's type makes this register as IConfiguration, which the feature
        // registrations can then inject.
        services.AddSingleton(config);

        // Item porting gets its own API content provider settings; the same user agent and the
        // limit of five requests per second are set again for AddSurpassApi below.
        services.AddItemPorting(x =>
            {
                x.UseSurpassApiContentProviders(
                    d =>
                    {
                        d.UserAgent = new(_appInfo.UserAgent.Product.Name, _appInfo.Version);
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

        // Several feature and UI registrations call AddUiCore again; its TryAdd calls and empty
        // option delegate leave the registrations made here in place.
        services
            .AddSingleton(_appInfo)
            .AddSurpassApi(x =>
            {
                x.UserAgent = new(_appInfo.UserAgent.Product.Name, _appInfo.Version);
                x.RequestsPerSecond = 5;
            })
            .AddLoginFeature()
            .AddAutoUpdateFeature(config, _appInfo)
            .AddScriptsHtmlExportFeature()
            .AddPublishFeature()
            .AddSpreadsheetImportFeature()
            .AddUiComponents()
            .AddMainNavigationLayoutUI(x => x.IsPublishTestTabVisible = config.GetValue<bool>("ExperimentalFeatures:IsAdaptiveTestPublishingEnabled"))
            .AddLoginUI()
            .AddSettingsUI(x =>
            {
                x.HelpPageUri = _helpPageUrl;
            })
            .AddPublishItemsUI()
            .AddPublishTestUI()
            .AddExportExamsUI()
            .AddImportItemsUI()
            .AddPublishWizardUI(x =>
            {
                // Binding runs first, so the HelpPageUri set on the next line overrides any value
                // from the SyreRiaExport section.
                config.Bind("SyreRiaExport", x);
                x.HelpPageUri = _helpPageUrl;
            })
            .AddLogging(x => x.AddNLog(config));

        // Runs after every registration above.
        services.SetupInterceptors();

        return services;
    }

    private static string GetVersion()
    {
        // ProcessPath may be null; the version then falls back to 0.0.0, as it also does when
        // ProductVersion is missing.
        if (Environment.ProcessPath == null)
        {
            return "0.0.0";
        }

        return FileVersionInfo.GetVersionInfo(Environment.ProcessPath)?.ProductVersion ?? "0.0.0";
    }

    private static void LogAndShowError(Logger logger, Exception ex)
    {
        logger.ProgramStopped(ex);
        // The message box is modal, so the caller waits until the user dismisses it.
        MessageBox.Show("An unhandled error has occurred, the application will be closed. " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
    }
}

internal static class LoggerExtensions
{
    /// <summary>
    /// Logs at Fatal level with the exception attached.
    /// </summary>
    public static void ProgramStopped(this Logger logger, Exception ex)
    {
        logger.Fatal(ex, "Stopped program because of exception");
    }
}
