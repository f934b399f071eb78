/*
 * Creates a fresh primary and extended API pair each call, with constructor dependencies resolved
 * from the service provider.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.Common.SurpassApi;

public class SurpassApisFactory : ISurpassApisFactory
{
    readonly IServiceProvider _services;

    public SurpassApisFactory(IServiceProvider services) => _services = services;

    public SurpassApis Create()
    {
        // ActivatorUtilities builds the concrete classes directly, skipping their interface
        // registrations, while shared dependencies such as credentials still come from the
        // container.
        var primaryApi = ActivatorUtilities.CreateInstance<PrimarySurpassApi>(_services);
        var extendedApi = ActivatorUtilities.CreateInstance<ExtendedSurpassApi>(_services);
        return new SurpassApis(primaryApi, extendedApi);
    }
}
