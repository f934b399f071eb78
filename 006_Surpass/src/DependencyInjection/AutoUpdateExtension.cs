/*
 * Registers auto-update by binding UpdateOptions from the Update section, then setting AppInfo and
 * the checking interval, and adds one shared IUpdateManager.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.App;
using Surpass.Publisher.App.Update;

namespace Surpass.DependencyInjection;

internal static class AutoUpdateExtension
{
    public static IServiceCollection AddAutoUpdate(this IServiceCollection services, IConfiguration config, AppInfo appInfo)
    {
        return services
            .Configure<UpdateOptions>(x =>
            {
                config.Bind("Update", x);
                x.AppInfo = appInfo;
                // Set after Bind, so any configured interval is replaced by four hours.
                x.UpdateCheckingInterval = TimeSpan.FromHours(4);
            })
            .AddSingleton<IUpdateManager, UpdateManager>();
    }
}
