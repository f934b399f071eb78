/*
 * Registers the shared UI core plus a transient publish-items view service and data context, so
 * each resolution yields a fresh instance.
 */
using Surpass.Publisher.UI.Views._PublishItemsInternals;

namespace Surpass.DependencyInjection;

public static class PublishItemsUIServiceCollectionExtensions
{
    public static IServiceCollection AddPublishItemsUI(this IServiceCollection services)
    {
        services.AddUiCore();
        services.AddTransient<IPublishItemsViewService, PublishItemsViewService>();
        services.AddTransient<IPublishItemsViewDataContext, PublishItemsViewDataContext>();
        return services;
    }
}
