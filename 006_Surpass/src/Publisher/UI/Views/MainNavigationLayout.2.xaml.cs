/*
 * Builds the main tab layout. Each instance creates one lifetime scope and resolves every tab view
 * model from the factory within it, adding the publish-test tab only when the options enable it.
 * Dispose releases that shared scope.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Options;
using Surpass.DependencyInjection;

namespace Surpass.Publisher.UI.Views;

public class MainNavigationLayoutModel : ObservableObject, IDisposable
{
    private readonly IGenericFactory _factory;
    private readonly LifetimeScope _navigationLifetimeScope;

    public MainNavigationLayoutModel(
        IGenericFactory factory,
        IOptions<MainNavigationLayoutOptions> options)
    {
        _factory = factory;
        // All tab view models share this single scope, so the scope lives exactly as long as this
        // layout model.
        _navigationLifetimeScope = _factory.CreateLifetimeScope();

        PublishItemsTabVM = _factory.Create<PublishItemsViewModel>(_navigationLifetimeScope);
        ExportExamsTabVM = _factory.Create<ExportExamsViewModel>(_navigationLifetimeScope);
        ImportItemsTabVM = _factory.Create<ImportItemsViewModel>(_navigationLifetimeScope);
        SettingsTabVM = _factory.Create<SettingsViewModel>(_navigationLifetimeScope);

        // When the option is false, PublishTestTabVM stays null and IsPublishTestTabVisible stays
        // false, so bindings must tolerate a missing tab model.
        if (options.Value.IsPublishTestTabVisible)
        {
            IsPublishTestTabVisible = true;
            PublishTestTabVM = _factory.Create<PublishTestViewModel>(_navigationLifetimeScope);
        }
    }

    public PublishItemsViewModel PublishItemsTabVM { get; }

    public PublishTestViewModel PublishTestTabVM { get; }

    public ExportExamsViewModel ExportExamsTabVM { get; }

    public ImportItemsViewModel ImportItemsTabVM { get; }

    public bool IsPublishTestTabVisible { get; }

    public SettingsViewModel SettingsTabVM { get; }

    public void Dispose()
    {
        _navigationLifetimeScope?.Dispose();
        GC.SuppressFinalize(this);
    }
}

public class MainNavigationLayoutOptions
{
    public bool IsPublishTestTabVisible { get; set; }
}
