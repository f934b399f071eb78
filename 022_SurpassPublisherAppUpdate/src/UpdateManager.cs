/*
 * Checks for and installs application updates through AutoUpdater.NET, using the update-info URL,
 * user agent and check interval taken from options. StartTrackingUpdates runs one check on a
 * thread-pool task, then repeats it on each PeriodicTimer tick. Each check calls AutoUpdater
 * synchronously and turns the check result into AvailableVersion, which raises
 * AvailableVersionChanged when it changes. Update checks again first, then starts a forced,
 * mandatory download. One shared lock makes checks and updates run one at a time, since they set
 * AutoUpdater's static settings.
 */
namespace Surpass.Publisher.App.Update;

using System.Net.Http.Json;
using System.Reflection;
using AutoUpdaterDotNET;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;


public class UpdateManager : IUpdateManager
{
    private readonly string _updateInfoUrl;
    private readonly Assembly _thisAssembly = typeof(UpdateManager).Assembly;
    private readonly string _userAgent;
    private readonly TimeSpan _updateCheckingInterval;
    private readonly object _lock = new();
    private readonly ILogger _logger;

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
            // The event fires only when the new value differs, so repeated checks that find the
            // same result stay silent.
            if (_availableVersion != value)
            {
                _availableVersion = value;
                AvailableVersionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
    public event EventHandler? AvailableVersionChanged;


    /// <summary>
    /// The caller gets control back at the first await, and the checking loop keeps running in the
    /// background.
    /// </summary>
    public async void StartTrackingUpdates()
    {
        await CheckUpdateAsync()
            .ConfigureAwait(false);
        await ContinueToCheckUpdatePeriodicallyAsync()
            .ConfigureAwait(false);
    }

    public void Update()
    {
        lock (_lock)
        {
            // This refreshes AvailableVersion before deciding. The nested lock in CheckUpdate is
            // taken again by the same thread, which Monitor allows.
            CheckUpdate();
            if (!AvailableVersion.IsNewVersionAvailable)
                throw new AppUpdateException("There is no update available");

            AutoUpdater.HttpUserAgent = _userAgent;
            AutoUpdater.UpdateMode = Mode.ForcedDownload;
            AutoUpdater.Mandatory = true;
            AutoUpdater.Synchronous = true;
            AutoUpdater.Start(_updateInfoUrl, _thisAssembly);
        }
    }

    public void CheckUpdate()
    {
        lock (_lock)
        {
            // The handler is attached only for this Start call and removed in finally, so handlers
            // don't pile up over periodic checks.
            AutoUpdater.CheckForUpdateEvent += UpdateAvailableVersion;

            AutoUpdater.HttpUserAgent = _userAgent;
            AutoUpdater.Synchronous = true;

            try { AutoUpdater.Start(_updateInfoUrl, _thisAssembly); }
            finally { AutoUpdater.CheckForUpdateEvent -= UpdateAvailableVersion; }
        }
    }

    private Task CheckUpdateAsync()
        => Task.Factory.StartNew(CheckUpdate);

    private async Task ContinueToCheckUpdatePeriodicallyAsync()
    {
        using var timer = new PeriodicTimer(_updateCheckingInterval);
        while (await timer.WaitForNextTickAsync().ConfigureAwait(false))
            await CheckUpdateAsync().ConfigureAwait(false);
    }

    private void UpdateAvailableVersion(UpdateInfoEventArgs args)
    {
        if (args.Error is not null)
        {
            _logger.LogError(args.Error, "The update information file is not available");
            // This resets to Empty so a failed check doesn't leave an outdated version in place.
            AvailableVersion = AvailableVersion.Empty;
        }
        else AvailableVersion = new(args.IsUpdateAvailable, args.CurrentVersion);
    }
}
