/*
 * Adds the UI core and queues the delegate that fills SettingsViewOptions, such as the help page
 * link that PublisherApp sets.
 */
using Surpass.Publisher.UI.Views;

namespace Surpass.DependencyInjection;

public static class SettingsUiServiceCollectionExtensions
{
    public static IServiceCollection AddSettingsUI(
        this IServiceCollection services,
        Action<SettingsViewOptions> configureSettingsOptions)
    {
        services.AddUiCore();
        services.Configure(configureSettingsOptions);
        return services;
    }
}
