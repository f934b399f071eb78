/*
 * Adds the UI core and registers the caller's delegate, which configures MainViewOptions when
 * those options are resolved.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.App.UI.MainView;

namespace Surpass.DependencyInjection;

public static class MainUiServiceCollectionExtensions
{
    public static IServiceCollection AddMainUI(this IServiceCollection services,
        Action<MainViewOptions> configureOptions)
    {
        return services.AddUiCore().Configure(configureOptions);
    }
}
