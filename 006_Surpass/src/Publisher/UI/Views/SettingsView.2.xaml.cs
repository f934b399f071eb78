/*
 * Presents version and update information. The current version comes from AppInfo, while
 * IsNewVersionAvailable and NewVersion mirror the update manager's AvailableVersion and refresh on
 * AvailableVersionChanged. Two commands let the user check for an update or install one, with
 * results reported through the router.
 */
using System.Windows;
using System.Windows.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.AutoUpdate;

namespace Surpass.Publisher.UI.Views;

public class SettingsViewModel : ObservableObject, IDisposable
{
    private readonly IUpdateManager _updateManager;
    private readonly IViewRouter _router;

    public SettingsViewModel(
        AppInfo appInfo,
        IUpdateManager updateManager,
        IViewRouter router,
        IOptions<SettingsViewOptions> tabOptions)
    {
        _updateManager = updateManager;
        _router = router;

        CurrentVersion = appInfo.Version;
        _updateManager.AvailableVersionChanged += UpdateAvailableVersionInfo;
        // Runs the handler once so that the properties reflect the manager's state before any
        // event arrives.
        UpdateAvailableVersionInfo(this, EventArgs.Empty);

        // A missing HelpPageUri gives an empty string rather than null.
        HelpPageUrl = tabOptions.Value.HelpPageUri?.OriginalString ?? string.Empty;

        CheckAvailableUpdateCommand = new RelayCommand(CheckAvailableUpdate);

        UpdateCommand = new RelayCommand(Update);
    }

    public bool IsNewVersionAvailable { get; private set; }

    public string NewVersion { get; private set; }

    public string CurrentVersion { get; private set; }

    public string HelpPageUrl { get; }

    public IRelayCommand CheckAvailableUpdateCommand { get; }

    private void CheckAvailableUpdate()
    {
        _updateManager.CheckUpdate();
        // The no-updates dialog appears only when the check finds nothing newer; otherwise no
        // dialog is shown here.
        if (!_updateManager.AvailableVersion.IsNewVersionAvailable)
            _router.ShowCheckedUpdatesDialog();
    }

    public IRelayCommand UpdateCommand { get; }

    private void Update()
    {
        try
        {
            _updateManager.Update();
        }
        catch (AppException ex)
        {
            // A failed update is reported as no updates when the manager lists nothing newer. The
            // exception text is shown as an error only when a new version is still listed.
            if (!_updateManager.AvailableVersion.IsNewVersionAvailable)
                _router.ShowCheckedUpdatesDialog();
            else
                _router.ShowErrorDialog(ex.Message);
        }
    }

    private void UpdateAvailableVersionInfo(object sender, EventArgs e)
    {
        IsNewVersionAvailable = _updateManager.AvailableVersion.IsNewVersionAvailable;
        NewVersion = IsNewVersionAvailable ? _updateManager.AvailableVersion.Version : null;

        // These properties have plain setters that raise no notification, so both changes are
        // announced here.
        OnPropertyChanged(nameof(IsNewVersionAvailable));
        OnPropertyChanged(nameof(NewVersion));
    }

    public void Dispose()
    {
        // Unsubscribing stops the update manager's event from keeping this view model reachable
        // and from calling it after disposal.
        _updateManager.AvailableVersionChanged -= UpdateAvailableVersionInfo;

        GC.SuppressFinalize(this);
    }
}

public class SettingsViewOptions
{
    public Uri HelpPageUri { get; set; }
}
