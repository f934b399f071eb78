/*
 * Pairs a DI service scope with a list of extra disposables; Dispose first disposes the attached
 * objects in the order they were attached, then disposes the scope itself.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.DependencyInjection;

public class LifetimeScope(IServiceScope serviceScope) : IDisposable
{
    private readonly IServiceScope _serviceScope = serviceScope;
    private readonly List<IDisposable> _attachedObjects = [];

    public IServiceProvider Services => _serviceScope.ServiceProvider;

    public void Attach(IDisposable obj)
    {
        _attachedObjects.Add(obj);
    }

    public void Dispose()
    {
        _attachedObjects.ForEach(x => x.Dispose());
        _serviceScope.Dispose();
        GC.SuppressFinalize(this);
    }
}
