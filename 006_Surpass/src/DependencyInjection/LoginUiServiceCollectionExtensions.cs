/*
 * The login UI needs only the shared UI core services.
 */
namespace Surpass.DependencyInjection;

public static class LoginUiServiceCollectionExtensions
{
    public static IServiceCollection AddLoginUI(this IServiceCollection services)
    {
        services.AddUiCore();
        return services;
    }
}
