/*
 * Resolves a service by name in two steps. The name picks an implementation type from a
 * dictionary, then the service provider builds that type and the result is cast to TService.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.DependencyInjection;

public class NamedServiceResolver<TService>
{
    public NamedServiceResolver(
        IServiceProvider serviceProvider,
        IReadOnlyDictionary<string, Type> namedImplementations)
    {
        ServiceProvider = serviceProvider;
        NamedImplementations = namedImplementations;
    }

    protected IServiceProvider ServiceProvider { get; }
    protected IReadOnlyDictionary<string, Type> NamedImplementations { get; }

    public TService GetRequiredService(string name)
    {
        // An unknown name throws InvalidOperationException here. A known name whose type the
        // container lacks throws from GetRequiredService below.
        if (!NamedImplementations.TryGetValue(name, out var implementationType))
            throw new InvalidOperationException($"There is no named service of type \"{nameof(TService)}\" and name \"{name}\"");

        return (TService)ServiceProvider.GetRequiredService(implementationType);
    }
}
