/*
 * Tracks whether a newer application build is published and installs it through the static
 * AutoUpdater.NET API, configured from UpdateOptions. StartTrackingUpdates checks once, then again
 * on each timer tick, using thread-pool tasks. Each check runs synchronously under one shared
 * lock. A handler attached only for that check stores the result in AvailableVersion, which raises
 * AvailableVersionChanged when the value changes. Update repeats the check under the same lock
 * and, if a newer version exists, starts a forced, mandatory download.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AutoUpdaterDotNET;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Surpass.DependencyInjection;
using System.Reflection;

namespace Surpass.Publisher.Features.AutoUpdate._Internals;

public class UpdateManager : IUpdateManager
{
    private readonly string _updateInfoUrl;
    private readonly string _userAgent;
    private readonly TimeSpan _updateCheckingInterval;
    private readonly ILogger _logger;
    private readonly Assembly _thisAssembly = typeof(UpdateManager).Assembly;

    /// <summary>
    /// Serialises checks and installs, because AutoUpdater's settings and its event are static and
    /// shared by every caller.
    /// </summary>
    private readonly object _lock = new();
    private AvailableVersion _availableVersion;

    public UpdateManager(IOptions<UpdateOptions> options, ILogger<UpdateManager> logger)
    {
        _updateInfoUrl = $"{options.Value.UpdateInfoUrl}";
        _userAgent = $"{options.Value.AppInfo.UserAgent}";
        _updateCheckingInterval = options.Value.UpdateCheckingInterval;
        _availableVersion = AvailableVersion.Empty;
        _logger = logger;
    }

    public AvailableVersion AvailableVersion
    {
        get => _availableVersion;
        private set
        {
            // The event is raised only when the value changes, so periodic checks that find the
            // same result stay silent. Handlers run on the checking thread, which is often a
            // thread-pool thread.
            if (_availableVersion != value)
            {
                _availableVersion = value;

                AvailableVersionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public event EventHandler? AvailableVersionChanged;

    /// <summary>
    /// This method is async void, so the caller regains control at the first await and gets no task
    /// to wait on.
    /// </summary>
    public async void StartTrackingUpdates()
    {
        await CheckUpdateAsync();
        await ContinueToCheckUpdatePeriodicallyAsync();
    }

    public void Update()
    {
        lock (_lock)
        {
            // Entering _lock again here works because C# locks are reentrant on the same thread.
            CheckUpdate();

            if (!AvailableVersion.IsNewVersionAvailable)
            {
                throw new AppUpdateException("There is no update available");
            }

            AutoUpdater.HttpUserAgent = _userAgent;
            AutoUpdater.UpdateMode = Mode.ForcedDownload;      // we don't have UI to download and install update interactively. So, force it
            AutoUpdater.Mandatory = true;       // we don't have UI to accept this update. So, force it
            AutoUpdater.Synchronous = true;     // we don't have UI to accept this update, so ChooseDialog dialog will be suppressed anyway

            AutoUpdater.Start(_updateInfoUrl, _thisAssembly);
        }
    }

    public void CheckUpdate()
    {
        lock (_lock)
        {
            // While a handler is attached, AutoUpdater reports the result through it instead of
            // showing its own dialogs. Synchronous makes Start finish the check on this thread
            // before the finally block detaches the handler.
            AutoUpdater.CheckForUpdateEvent += UpdateAvailableVersion;
            AutoUpdater.HttpUserAgent = _userAgent;
            AutoUpdater.Synchronous = true;

            try
            {
                AutoUpdater.Start(_updateInfoUrl, _thisAssembly);
            }
            finally
            {
                AutoUpdater.CheckForUpdateEvent -= UpdateAvailableVersion;
            }
        }
    }

    private Task CheckUpdateAsync() =>
        Task.Factory.StartNew(CheckUpdate);

    private async Task ContinueToCheckUpdatePeriodicallyAsync()
    {
        var timer = new PeriodicTimer(_updateCheckingInterval);

        // The timer is never disposed here, so the loop keeps waiting for the next tick after each
        // completed check.
        while (await timer.WaitForNextTickAsync())
        {
            await CheckUpdateAsync();
        }
    }

    private void UpdateAvailableVersion(UpdateInfoEventArgs args)
    {
        // A failed fetch resets the value to Empty rather than keeping an older result.
        if (args.Error != null)
        {
            _logger.LogError(args.Error, "The update information file is not available");

            AvailableVersion = AvailableVersion.Empty;

            return;
        }

        AvailableVersion = new AvailableVersion(args.IsUpdateAvailable, args.CurrentVersion);
    }
}

public class UpdateOptions
{
    public required Uri UpdateInfoUrl { get; init; }

    public required AppInfo AppInfo { get; set; }

    public required TimeSpan UpdateCheckingInterval { get; set; }
}
