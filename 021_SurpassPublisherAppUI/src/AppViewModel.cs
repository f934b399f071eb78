/*
 * Holds the application window's current view model, starting on a login view model and switching
 * to a main view model when a UserLoggedInMessage arrives through the weak-reference messenger.
 * Each active view model is created inside its own lifetime scope. On a switch the old scope is
 * disposed before a new one is made, and disposing this object disposes whichever scope is
 * current. The window title combines app name, version and, after login, the host part of the
 * Surpass URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.Publisher.App.UI.LoginView;
using Surpass.Publisher.App.UI.MainView;
using CommunityToolkit.Mvvm.Messaging;
using Surpass.Publisher.App.UI;

namespace Surpass.Publisher.App.UI
{
    using Surpass.DependencyInjection;

    public class AppViewModel : ObservableObject, IDisposable
    { 
        private readonly IGenericFactory _factory;
        private readonly Publisher.App.AppInfo _appInfo;
        private ObservableObject _activeViewModel;
        private LifetimeScope _activeVmLifetimeScope;
        private string _surpassUrl = string.Empty;

        public AppViewModel(IGenericFactory factory, Publisher.App.AppInfo appInfo)
        {
            _factory = factory;
            _appInfo = appInfo;

            _activeVmLifetimeScope = factory.CreateLifetimeScope();
            _activeViewModel = factory.Create<LoginViewModel>(_activeVmLifetimeScope);

            WeakReferenceMessenger.Default.Register<UserLoggedInMessage>(this, OnUserLoggedIn);
        }

        public ObservableObject ActiveViewModel
        {
            get => _activeViewModel;
            private set => SetProperty(ref _activeViewModel, value);
        }

        public string Title
        {
            get
            {
                var parts = new List<string> {
                    _appInfo.Name,
                    $"v.{_appInfo.Version}"
                };
                // Empty until login, so the title is only name and "v." plus version; after login
                // the host is appended, space-separated.
                if (SurpassUrl.Any())
                    parts.Add(SurpassUrl);
                return string.Join(' ', parts);
            }
        }

        public string SurpassUrl
        {
            get => _surpassUrl;
            private set
            {
                SetProperty(ref _surpassUrl, new Uri(value).Authority);
                OnPropertyChanged(nameof(Title));
            }
        }

        private void OnUserLoggedIn(object sender, UserLoggedInMessage message)
        {
            SurpassUrl = message.SurpassUrl;

            // The login scope is disposed before the main scope is created, which releases
            // everything resolved for the login view model.
            _activeVmLifetimeScope.Dispose();
            _activeVmLifetimeScope = _factory.CreateLifetimeScope();
            ActiveViewModel = _factory.Create<MainViewModel>(_activeVmLifetimeScope);
        }

        public void Dispose()
        {
            _activeVmLifetimeScope.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
