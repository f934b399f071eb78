/*
 * Creates objects whose dependencies come from a per-scope service provider and ties their
 * disposal to that scope. CreateLifetimeScope opens a new DI scope. Create<T> builds T through
 * ActivatorUtilities, mixing resolved services with explicit args, and attaches the result to the
 * scope if it is disposable. Disposing the LifetimeScope disposes the attached objects first, then
 * the DI scope.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.DependencyInjection
{
    public class GenericFactory : IGenericFactory
    {
        public GenericFactory(IServiceProvider services)
        {
            Services = services;
        }

        public LifetimeScope CreateLifetimeScope()
        {
            return new LifetimeScope(Services.CreateScope());
        }

        protected IServiceProvider Services { get; }

        public T Create<T>(LifetimeScope lifetimeScope, params object[] args)
        {
            // args fill constructor parameters the container cannot supply; T itself need not be
            // registered, only its other dependencies.
            var obj = ActivatorUtilities.CreateInstance<T>(lifetimeScope.Services, args);
            if (obj is IDisposable disposable)
            {
                lifetimeScope.Attach(disposable);
            }

            return obj;
        }
    }

    public class LifetimeScope : IDisposable
    {
        private readonly IServiceScope _serviceScope;
        private readonly List<IDisposable> _attachedObjects = new List<IDisposable>();

        public LifetimeScope(IServiceScope serviceScope)
        {
            _serviceScope = serviceScope;
        }

        public IServiceProvider Services => _serviceScope.ServiceProvider;

        public void Attach(IDisposable obj)
        {
            _attachedObjects.Add(obj);
        }

        public void Dispose()
        {
            // Attached objects are disposed in the order they were attached, before the scope, so
            // scoped services they hold are still alive during their own disposal.
            _attachedObjects.ForEach((x) => x.Dispose());
            _serviceScope.Dispose();
            GC.SuppressFinalize(this);
        }
    }

    public interface IGenericFactory
    {
        LifetimeScope CreateLifetimeScope();
        T Create<T>(LifetimeScope lifetimeScope, params object[] args);
    }
}
