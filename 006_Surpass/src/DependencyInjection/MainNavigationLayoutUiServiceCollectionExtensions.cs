/*
 * Adds the UI core and registers the supplied delegate, which fills MainNavigationLayoutOptions
 * when those options are resolved.
 */
using Surpass.Publisher.UI.Views;

namespace Surpass.DependencyInjection;

public static class MainNavigationLayoutUiServiceCollectionExtensions
{
    public static IServiceCollection AddMainNavigationLayoutUI(
        this IServiceCollection services,
        Action<MainNavigationLayoutOptions> configureOptions)
    {
        services.AddUiCore();
        services.Configure(configureOptions);

        return services;
    }
}
