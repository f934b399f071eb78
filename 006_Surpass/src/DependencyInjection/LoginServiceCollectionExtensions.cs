/*
 * Registers the login services as transient, so each resolution builds a new instance.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.Features.Login;
using Surpass.Publisher.Features.Login._Internals;
using Surpass.Publisher.Features.SettingStorage;

namespace Surpass.DependencyInjection;
public static class LoginServiceCollectionExtensions
{
    public static IServiceCollection AddLoginFeature(this IServiceCollection services)
    {
        services.AddTransient<ILoginService, LoginService>();

        // Login depends on this API access and on the settings store registered below.
        services.AddTransient<ISurpassApiAccess, SurpassApiAccess>();

        // The last address used, read and saved by the login view.
        services.AddTransient<ISettingStorage, SettingStorage>();

        return services;
    }
}
