/*
 * Shows the current and any newer application version, and offers commands to check for and apply
 * updates through the update manager. Version state is copied from the manager when the view model
 * is constructed and again on each AvailableVersionChanged event. The subscription lasts until
 * Dispose. Error and "checked updates" dialogs go through the router.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.AutoUpdate;

namespace Surpass.Publisher.UI.Views;

public class SettingsViewModel : ObservableObject, IDisposable
{
	private readonly IUpdateManager _updateManager;
	private readonly IViewRouter _router;

	public SettingsViewModel(AppInfo appInfo, 
		IUpdateManager updateManager, 
		IViewRouter router,
		IOptions<SettingsViewOptions> tabOptions)
	{
		CheckAvailableUpdateCommand = new RelayCommand(CheckAvailableUpdate);
		UpdateCommand = new RelayCommand(Update);
		_updateManager = updateManager;
		_router = router;
		CurrentVersion = appInfo.Version;
		// The handler is subscribed and then called once directly, so the displayed state reflects
		// the manager before any event fires.
		_updateManager.AvailableVersionChanged += UpdateAvailableVersionInfo!;
		UpdateAvailableVersionInfo(this, EventArgs.Empty);
		// A missing help page URI gives an empty link rather than null.
		HelpPageUrl = tabOptions.Value.HelpPageUri?.OriginalString ?? string.Empty;
	}

	public bool IsNewVersionAvailable { get; private set; }
	public string? NewVersion { get; private set; }
	public string? CurrentVersion { get; private set; }
	public string HelpPageUrl { get; }

	public IRelayCommand CheckAvailableUpdateCommand { get; }
	private void CheckAvailableUpdate()
	{
		_updateManager.CheckUpdate();
		// The "checked updates" dialog appears only when the check finds nothing newer; otherwise
		// this command shows nothing itself.
		if (_updateManager.AvailableVersion.IsNewVersionAvailable is false)
		{
			_router.ShowCheckedUpdatesDialog();
		}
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
			// A failed update is reported as "checked updates" when no newer version is available,
			// and with the exception message otherwise.
			if (_updateManager.AvailableVersion.IsNewVersionAvailable is false)
			{
				_router.ShowCheckedUpdatesDialog();
			}
			else
			{
				_router.ShowErrorDialog(ex.Message);
			}
		}
	}

	private void UpdateAvailableVersionInfo(object sender, EventArgs e)
	{
		IsNewVersionAvailable = _updateManager.AvailableVersion.IsNewVersionAvailable;
		// NewVersion is cleared whenever no newer version is available, so a stale number is not
		// shown.
		NewVersion = IsNewVersionAvailable ? _updateManager.AvailableVersion.Version : null;
		OnPropertyChanged(nameof(IsNewVersionAvailable));
		OnPropertyChanged(nameof(NewVersion));
	}

	public void Dispose()
	{
		// Unsubscribing stops the update manager from calling back into a disposed view model.
		_updateManager.AvailableVersionChanged-= UpdateAvailableVersionInfo;
		GC.SuppressFinalize(this);
	}
}
