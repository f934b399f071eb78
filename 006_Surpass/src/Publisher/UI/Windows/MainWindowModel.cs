/*
 * Drives the main window's content. It starts on a login view model, and when a
 * UserLoggedInMessage arrives through the weak-reference messenger it records the server authority
 * and swaps in the navigation layout model. Each active view model lives in its own lifetime
 * scope, which is disposed before the next one is created and again when this model is disposed.
 * Title combines the app name, the version and, once known, the authority, and is re-announced
 * whenever SurpassUrl changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

using Surpass.DependencyInjection;
using Surpass.Publisher.UI.Views;

namespace Surpass.Publisher.UI.Windows;

public class MainWindowModel : ObservableObject, IDisposable
{
    private readonly IGenericFactory _factory;
    private readonly AppInfo _appInfo;
    private ObservableObject _activeViewModel;
    private LifetimeScope _activeVmLifetimeScope;
    private string _surpassUrl = string.Empty;

    public MainWindowModel(IGenericFactory factory, AppInfo appInfo)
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
            var parts = new List<string>(3)
            {
                _appInfo.Name,
                "v." + _appInfo.Version,
            };

            // Before login SurpassUrl is empty, so with name N and version V the title is "N v.V";
            // after login the authority is appended with a space.
            if (SurpassUrl.Any())
            {
                parts.Add(SurpassUrl);
            }

            return string.Join(' ', parts);
        }
    }

    public string SurpassUrl
    {
        get => _surpassUrl;
        private set
        {
            // Only Uri.Authority is kept, which is the host plus any non-default port. A relative
            // or malformed value makes the Uri constructor throw.
            SetProperty(ref _surpassUrl, new Uri(value).Authority);

            OnPropertyChanged(nameof(Title));
        }
    }

    private void OnUserLoggedIn(object sender, UserLoggedInMessage message)
    {
        // This is set before the view switch, so if the Uri constructor throws, the login view
        // stays in place.
        SurpassUrl = message.SurpassUrl;

        // Render only new VM and discard the old one
        _activeVmLifetimeScope.Dispose();
        _activeVmLifetimeScope = _factory.CreateLifetimeScope();
        ActiveViewModel = _factory.Create<MainNavigationLayoutModel>(_activeVmLifetimeScope);
    }

    public void Dispose()
    {
        _activeVmLifetimeScope.Dispose();
        GC.SuppressFinalize(this);
    }
}
