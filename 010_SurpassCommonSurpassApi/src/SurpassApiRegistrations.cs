/*
 * Registers the Surpass API options and services, and the memory cache they use, with dependency
 * injection.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Surpass.Api;

namespace Surpass.Common.SurpassApi
{
    public static class SurpassApiRegistrations
    {
        public static IServiceCollection UseSurpassApi(this IServiceCollection services, Action<SurpassApiOptions> options)
        {
            services.Configure(options);
            // TryAdd leaves any earlier registration in place, so callers can substitute their own
            // implementations before calling this method.
            services.TryAddSingleton<ISurpassApiCredentialsProvider, SurpassApiCredentialsSingletonProvider>();
            services.TryAddTransient<IPrimarySurpassApiClientFactory, PrimarySurpassApiClientFactory>();
            services.TryAddTransient<IPrimarySurpassApi, PrimarySurpassApi>();
            services.TryAddTransient<IExtendedSurpassApi, ExtendedSurpassApi>();
            services.TryAddTransient<ISurpassApisFactory, SurpassApisFactory>();
            // The credentials provider and rate limiter are singletons, so all transient API
            // instances share one set of credentials and one request pace.
            services.TryAddSingleton<ISurpassApiRateLimiter, SurpassApiPacingRateLimiter>();
            services.AddMemoryCache();
            return services;
        }
    }
}
