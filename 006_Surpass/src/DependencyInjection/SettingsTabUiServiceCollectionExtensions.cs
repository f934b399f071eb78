/*
 * Adds the UI core and registers the caller's SettingsTabOptions delegate, which PublisherApp uses
 * to set the help page address.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.App.UI.MainView.SettingsTab;

namespace Surpass.DependencyInjection;

public static class SettingsTabUiServiceCollectionExtensions
{
    public static IServiceCollection AddSettingsTabUI(this IServiceCollection services,
        Action<SettingsTabOptions> configureSettingsOptions)
    {
        return services.AddUiCore().Configure(configureSettingsOptions);
    }
}
