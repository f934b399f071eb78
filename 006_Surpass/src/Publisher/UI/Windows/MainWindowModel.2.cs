/*
 * Drives the main window's content: it starts with a login view model in its own lifetime scope,
 * and when a UserLoggedInMessage arrives through the weak-reference messenger it records the
 * server host and swaps in the navigation layout under a fresh scope. The window title combines
 * the app name, version and that host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Surpass.DependencyInjection;
using Surpass.Publisher.UI.Views;

namespace Surpass.Publisher.UI.Windows;

public class MainWindowModel : ObservableObject, IDisposable
{
    private readonly IGenericFactory _factory;
    private readonly AppInfo _appInfo;

    private ObservableObject? _activeViewModel;

    /// <summary>
    /// Owned by this model and replaced on each login; it holds whichever view model is currently
    /// active.
    /// </summary>
    private LifetimeScope _activeVmLifetimeScope;

    private string _surpassUrl = string.Empty;

    public MainWindowModel(IGenericFactory factory, AppInfo appInfo)
    {
        _factory   = factory;
        _appInfo   = appInfo;

        _activeVmLifetimeScope = factory.CreateLifetimeScope();

        _activeViewModel = factory.Create<LoginViewModel>(_activeVmLifetimeScope);

        WeakReferenceMessenger.Default.Register<UserLoggedInMessage>(this, OnUserLoggedIn);
    }

    public ObservableObject? ActiveViewModel
    {
        get => _activeViewModel;
        private set => SetProperty(ref _activeViewModel, value);
    }

    public string Title
    {
        get
        {
            var titleParts =
                new List<string>(3) { _appInfo.Name, $"v.{_appInfo.Version}" };

            // Any on a string tests for at least one character, so before login the title is just
            // the name and "v." plus the version.
            if (SurpassUrl.Any())
            {
                titleParts.Add(SurpassUrl);
            }

            var title = string.Join(' ', titleParts);

            return title;
        }
    }

    public string SurpassUrl
    {
        get => _surpassUrl;
        private set
        {
            // new Uri throws on relative or malformed text; keeping only Authority drops the
            // scheme, path and query, leaving the host and any non-default port.
            var uri = new Uri(value);

            SetProperty(ref _surpassUrl, uri.Authority, nameof(SurpassUrl));

            // Title is computed from SurpassUrl, so its change must be announced separately.
            OnPropertyChanged(nameof(Title));
        }
    }

    public void Dispose()
    {
        _activeVmLifetimeScope.Dispose();

        GC.SuppressFinalize(this);
    }

    private void OnUserLoggedIn(object sender, UserLoggedInMessage message)
    {
        SurpassUrl = message.SurpassUrl;

        // The old scope is disposed before the new one is created, releasing the login view model
        // that was built in it.
        _activeVmLifetimeScope.Dispose();
        _activeVmLifetimeScope = _factory.CreateLifetimeScope();

        ActiveViewModel = _factory.Create<MainNavigationLayoutModel>(
            _activeVmLifetimeScope
        );
    }
}
