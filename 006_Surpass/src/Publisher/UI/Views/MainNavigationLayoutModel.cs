/*
 * Builds the view models for the main navigation tabs from one lifetime scope created through the
 * generic factory, so they share that scope and are released with it when the model is disposed.
 * The publish test tab is created only when the options enable it. Otherwise PublishTestTabVM
 * stays null and IsPublishTestTabVisible stays false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Surpass.DependencyInjection;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views;

public class MainNavigationLayoutModel : ObservableObject, IDisposable
{
	private readonly IGenericFactory _factory;
	private readonly LifetimeScope _navigationLifetimeScope;

	public MainNavigationLayoutModel(IGenericFactory factory, IOptions<MainNavigationLayoutOptions> options)
	{
		_factory = factory;
		_navigationLifetimeScope = _factory.CreateLifetimeScope();

		PublishItemsTabVM = _factory.Create<PublishItemsViewModel>(_navigationLifetimeScope);
		ExportExamsTabVM = _factory.Create<ExportExamsViewModel>(_navigationLifetimeScope);
		ImportItemsTabVM = _factory.Create<ImportItemsViewModel>(_navigationLifetimeScope);
		SettingsTabVM = _factory.Create<SettingsViewModel>(_navigationLifetimeScope);

		if (options.Value.IsPublishTestTabVisible)
		{
			IsPublishTestTabVisible = true;
			PublishTestTabVM = _factory.Create<PublishTestViewModel>(_navigationLifetimeScope);
		}
	}

	public PublishItemsViewModel PublishItemsTabVM { get; }
	public PublishTestViewModel? PublishTestTabVM { get; }
	public ExportExamsViewModel ExportExamsTabVM { get; }
	public ImportItemsViewModel ImportItemsTabVM { get; }
	public bool IsPublishTestTabVisible { get; }
	public SettingsViewModel SettingsTabVM { get; }

	public void Dispose()
	{
		// Releases the scope that the tab view models were created in.
		_navigationLifetimeScope?.Dispose();
		GC.SuppressFinalize(this);
	}
}
