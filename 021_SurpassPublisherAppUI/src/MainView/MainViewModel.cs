/*
 * Builds the main window's tab view models inside one navigation lifetime scope, which this view
 * model owns. The constructor creates the scope first and then creates each tab model in it. The
 * publish-test tab model is created only when the bound options enable it. Disposing the view
 * model disposes that scope.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.DependencyInjection;
using Surpass.Publisher.App.UI.MainView.ExportExamsTab;
using Surpass.Publisher.App.UI.MainView.PublishItemsTab;
using Surpass.Publisher.App.UI.MainView.PublishTestTab;
using Surpass.Publisher.App.UI.MainView.SettingsTab;
using Microsoft.Extensions.Options;

namespace Surpass.Publisher.App.UI.MainView;

public class MainViewModel : ObservableObject, IDisposable
{
    public MainViewModel(IGenericFactory factory, IOptions<MainViewOptions> options)
    {
        _factory = factory;
        // The scope must exist before any Create call below, since every tab model is created
        // against it.
        _navigationLifetimeScope = _factory.CreateLifetimeScope();
        PublishItemsTabVM = _factory.Create<PublishItemsTabModel>(_navigationLifetimeScope);
        ExportExamsTabVM = _factory.Create<ExportExamsTabModel>(_navigationLifetimeScope);
        SettingsTabVM = _factory.Create<SettingsTabModel>(_navigationLifetimeScope);
        // When the option is off, PublishTestTabVM stays null and IsPublishTestTabVisible stays
        // false.
        if (options.Value.IsPublishTestTabVisible)
        {
            IsPublishTestTabVisible = true;
            PublishTestTabVM = _factory.Create<PublishTestTabModel>(_navigationLifetimeScope);
        }
    }

    public PublishItemsTabModel PublishItemsTabVM { get; }
    public PublishTestTabModel PublishTestTabVM { get; }
    public ExportExamsTabModel ExportExamsTabVM { get; }
    public bool IsPublishTestTabVisible { get; }
    public SettingsTabModel SettingsTabVM { get; }

    public void Dispose()
    {
        _navigationLifetimeScope?.Dispose();
        GC.SuppressFinalize(this);
    }

    private readonly IGenericFactory _factory;
    private readonly LifetimeScope _navigationLifetimeScope;
}
