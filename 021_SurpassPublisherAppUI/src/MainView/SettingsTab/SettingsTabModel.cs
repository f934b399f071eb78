/*
 * View model for the settings tab. It shows the current version, whether a newer version exists,
 * and the help page address. It offers commands to check for updates and to install an update. The
 * version fields follow the update manager through its AvailableVersionChanged event, which is
 * subscribed in the constructor and unsubscribed in Dispose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Options;
using System;
using Surpass.Publisher.App.Update;

namespace Surpass.Publisher.App.UI.MainView.SettingsTab
{
    public class SettingsTabModel : ObservableObject, IDisposable
    {
        private readonly IUpdateManager _updateManager;
        private readonly IViewRouter _router;

        public SettingsTabModel(AppInfo appInfo, IUpdateManager updateManager, IViewRouter router,
            IOptions<SettingsTabOptions> tabOptions)
        {
            _updateManager = updateManager;
            _router = router;

            CheckAvailableUpdateCommand = new RelayCommand(CheckAvailableUpdate);
            UpdateCommand = new RelayCommand(Update);

            CurrentVersion = appInfo.Version;

            _updateManager.AvailableVersionChanged += UpdateAvailableVersionInfo;
            // Called once directly so the fields reflect the manager's state before any event
            // fires.
            UpdateAvailableVersionInfo(this, EventArgs.Empty);

            // A missing help URI becomes an empty string; OriginalString keeps the text as it was
            // configured.
            HelpPageUrl = tabOptions.Value.HelpPageUri?.OriginalString ?? string.Empty;
        }

        /// <summary>
        /// The setters are private, and change notices are raised by hand only in
        /// UpdateAvailableVersionInfo.
        /// </summary>
        public bool IsNewVersionAvailable { get; private set; }

        public string NewVersion { get; private set; }

        public string CurrentVersion { get; private set; }

        public string HelpPageUrl { get; }

        public IRelayCommand CheckAvailableUpdateCommand { get; }

        private void CheckAvailableUpdate()
        {
            _updateManager.CheckUpdate();

            // A dialog appears only when no newer version is found.
            if (!_updateManager.AvailableVersion.IsNewVersionAvailable)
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
            catch (AppException e)
            {
                // An AppException with no newer version available shows the up-to-date dialog
                // instead of the error text; other exception types are not caught here.
                if (!_updateManager.AvailableVersion.IsNewVersionAvailable)
                {
                    _router.ShowCheckedUpdatesDialog();
                }
                else
                {
                    _router.ShowErrorDialog(e.Message);
                }
            }
        }

        private void UpdateAvailableVersionInfo(object sender, EventArgs e)
        {
            IsNewVersionAvailable = _updateManager.AvailableVersion.IsNewVersionAvailable;
            // NewVersion is null whenever no newer version is available.
            NewVersion = IsNewVersionAvailable ? _updateManager.AvailableVersion.Version : default;

            OnPropertyChanged(nameof(IsNewVersionAvailable));
            OnPropertyChanged(nameof(NewVersion));
        }

        public void Dispose()
        {
            _updateManager.AvailableVersionChanged -= UpdateAvailableVersionInfo;

            GC.SuppressFinalize(this);
        }
    }
}
