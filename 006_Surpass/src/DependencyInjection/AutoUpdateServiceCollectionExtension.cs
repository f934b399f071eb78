/*
 * Registers update checking by binding UpdateOptions from the "Update" configuration section and
 * adding one shared IUpdateManager for the whole container.
 */
using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher;
using Surpass.Publisher.Features.AutoUpdate;
using Surpass.Publisher.Features.AutoUpdate._Internals;

namespace Surpass.DependencyInjection;

internal static class AutoUpdateServiceCollectionExtension
{
    public static IServiceCollection AddAutoUpdateFeature(this IServiceCollection services,
                                                          IConfiguration config,
                                                          AppInfo appInfo)
    {
        _ = services
            .Configure<UpdateOptions>(x =>
            {
                config.Bind("Update", x);
                // These run after Bind, so they override whatever the Update section supplies; the
                // check interval is always four hours.
                x.AppInfo = appInfo;
                x.UpdateCheckingInterval = TimeSpan.FromHours(4);
            });
        _ = services.AddSingleton<IUpdateManager, UpdateManager>();

        return services;
    }
}
