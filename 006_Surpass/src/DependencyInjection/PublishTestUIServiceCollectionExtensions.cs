/*
 * The publish-test UI registers nothing beyond the shared UI core.
 */
namespace Surpass.DependencyInjection;

public static class PublishTestUIServiceCollectionExtensions
{
    public static IServiceCollection AddPublishTestUI(this IServiceCollection services)
    {
        services.AddUiCore();
        return services;
    }
}
