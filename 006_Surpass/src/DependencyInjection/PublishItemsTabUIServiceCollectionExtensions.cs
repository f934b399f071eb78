/*
 * Registers the publish-items tab: the UI core, a transient tab service and data context, then
 * live search, whose TryAdd registrations allow the publish-test tab to add it again.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.App.UI.MainView.PublishItemsTab;

namespace Surpass.DependencyInjection;

public static class PublishItemsTabUIServiceCollectionExtensions
{
    public static IServiceCollection AddPublishItemsTabUI(this IServiceCollection services)
    {
        return services.AddUiCore()
            .AddTransient<IPublishItemsTabService, PublishItemsTabService>()
            .AddTransient<IPublishItemsTabDataContext, PublishItemsTabDataContext>()
            .AddItemListLiveSearchService();
    }
}
