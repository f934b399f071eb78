/*
 * Creates objects with ActivatorUtilities against a LifetimeScope's provider and hands any
 * disposable result to that scope, so the object is disposed together with the scope.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.DependencyInjection;

public class GenericFactory(IServiceProvider services) : IGenericFactory
{
    public LifetimeScope CreateLifetimeScope()
    {
        return new LifetimeScope(Services.CreateScope());
    }

    protected IServiceProvider Services { get; } = services;

    public T Create<T>(LifetimeScope lifetimeScope, params object[] args)
    {
        // Explicit args fill matching constructor parameters; the remaining parameters are
        // resolved from the scope's services.
        var resolve = ActivatorUtilities.CreateInstance<T>(lifetimeScope.Services, args)!;

        if (resolve is IDisposable disposable)
        {
            lifetimeScope.Attach(disposable);
        }

        return resolve;
    }
}
