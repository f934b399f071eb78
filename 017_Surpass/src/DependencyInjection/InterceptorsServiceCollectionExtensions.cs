/*
 * Replaces each registration whose implementation type carries InterceptorAttribute with a factory
 * registration that wraps the original target in a Castle DynamicProxy interface proxy. One
 * ProxyGenerator serves every rewritten registration. Registrations without the attribute pass
 * through untouched, and attributed ones whose service type is not an interface raise
 * NotSupportedException.
 */
using Castle.DynamicProxy;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;
using Surpass.Interceptors;

namespace Surpass.DependencyInjection;

public static class InterceptorsServiceCollectionExtensions
{
    public static IServiceCollection SetupInterceptors(this IServiceCollection services)
    {
        var proxyGenerator = new ProxyGenerator();
        // Entries are swapped in place by index, so only registrations already in the collection
        // are wrapped; anything added after this call is not.
        for (int i = 0; i < services.Count; i++)
        {
            services[i] = SetupInterceptors(services[i], proxyGenerator);
        }

        return services;
    }

    static ServiceDescriptor SetupInterceptors(this ServiceDescriptor service, ProxyGenerator proxyGen)
    {
        // Inherited attributes count too, since true is passed.
        var interceptorTypes = GetImplementationType(service)
            .GetCustomAttributes<InterceptorAttribute>(true)
            .Select(x => x.InterceptorType);

        if (!interceptorTypes.Any())
        {
            return service;
        }

        if (!service.ServiceType.IsInterface)
        {
            throw new NotSupportedException("Setting up interceptors is only available for interfaces.");
        }

        return SetupInterceptors(service, interceptorTypes, proxyGen);
    }

    static ServiceDescriptor SetupInterceptors(this ServiceDescriptor service, IEnumerable<Type> interceptorTypes, ProxyGenerator proxyGen)
    {
        // The target comes from the captured descriptor rather than from the provider by service
        // type. Resolving by service type would hit this same proxy registration again.
        var getTarget = service switch
        {
            { ImplementationInstance: not null } => _ => service.ImplementationInstance,
            { ImplementationType: not null } => (IServiceProvider services) => ActivatorUtilities.GetServiceOrCreateInstance(services, service.ImplementationType),
            { ImplementationFactory: not null } => service.ImplementationFactory,
            _ => throw new NotSupportedException()
        };

        // Service type and lifetime are kept, so a singleton stays one shared proxy while a
        // transient builds a new target and new interceptors on each resolution.
        return new ServiceDescriptor(
            service.ServiceType,
            services =>
            {
                var target = getTarget(services);

                // Interceptors are fetched from the container if registered, or else constructed
                // with their dependencies injected. Each must implement IAsyncInterceptor or the
                // cast throws.
                var interceptors = interceptorTypes
                    .Select(intType => (IAsyncInterceptor)ActivatorUtilities.GetServiceOrCreateInstance(services, intType))
                    .ToArray();

                return proxyGen.CreateInterfaceProxyWithTarget(
                    service.ServiceType,
                    target,
                    interceptors);
            },
            service.Lifetime);
    }

    /// <summary>
    /// For a factory, index 1 of the delegate's runtime generic arguments is its result type, so a
    /// Func&lt;IServiceProvider, Foo&gt; yields Foo.
    /// </summary>
    static Type? GetImplementationType(this ServiceDescriptor descr)
    {
        return descr switch
        {
            { ImplementationType: { } } => descr.ImplementationType,
            { ImplementationInstance: { } } => descr.ImplementationInstance.GetType(),
            { ImplementationFactory: { } } => descr.ImplementationFactory.GetType().GenericTypeArguments[1],
            _ => null
        };
    }
}
