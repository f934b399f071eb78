/*
 * The publish-test tab registers no services of its own, only the UI core and live search.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.DependencyInjection;

public static class PublishTestTabUIServiceCollectionExtensions
{
    public static IServiceCollection AddPublishTestTabUI(this IServiceCollection services)
    {
        return services.AddUiCore().AddItemListLiveSearchService();
    }
}
