/*
 * Base registrations that every UI feature calls: the Surpass API with no option changes, logging,
 * the generic factory and the view router.
 */
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Publisher.UI;

namespace Surpass.DependencyInjection;

public static class UICoreServiceCollectionExtensions
{
    public static IServiceCollection AddUiCore(this IServiceCollection services)
    {
        // The empty delegate changes no option values, so options set by an earlier AddSurpassApi
        // call stay intact.
        services.AddSurpassApi(x => { });
        services.AddLogging();
        services.TryAddTransient<IGenericFactory, GenericFactory>();
        services.TryAddTransient<IViewRouter, ViewRouter>();

        return services;
    }
}
