/*
 * Maps string names to implementation types and resolves the mapped type from the service
 * provider, so callers can choose one of several implementations of a service by key.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.Export.DependencyInjection;

public class NamedServiceResolver<TService> {
    public NamedServiceResolver(
        IServiceProvider serviceProvider, IReadOnlyDictionary<string, Type> namedImplementations
    ) {
        ServiceProvider = serviceProvider;
        NamedImplementations = namedImplementations;
    }

    protected IServiceProvider ServiceProvider { get; }

    protected IReadOnlyDictionary<string, Type> NamedImplementations { get; }

    public TService GetRequiredService(string name) {
        // An unknown name throws here instead of returning null; a known name whose type has no
        // registration throws from GetRequiredService instead.
        if (!NamedImplementations.TryGetValue(name, out Type? implementation))
            throw new InvalidOperationException($"There is no named service of type \"{nameof(TService)}\" and name \"{name}\"");

        return (TService)ServiceProvider.GetRequiredService(implementation);
    }
}
