/*
 * Registers Surpass API access: options from the delegate, HTTP client support, and the API
 * clients with their rate limiter, authorization context and settings provider.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;
using Surpass.Api;

namespace Surpass.DependencyInjection;

public static class SurpassApiServiceCollectionExtensions
{
    public static IServiceCollection AddSurpassApi(
        this IServiceCollection services,
        Action<SurpassApiOptions> configure)
    {
        // Configure appends a delegate, so each call adds one more; they all run in order when
        // SurpassApiOptions is built, and later delegates can overwrite earlier values.
        services.Configure(configure);
        services.AddHttpClient();

        services.TryAddTransient<ISurpassHttpClientFactory, SurpassHttpClientFactory>();
        // TryAdd keeps the first registration, and as singletons the pacing limiter, authorization
        // context and settings provider are shared across the whole container.
        services.TryAddSingleton<ISurpassApiRateLimiter, SurpassApiPacingRateLimiter>();
        services.TryAddSingleton<IAuthorizationContextProvider, AuthorizationContextProvider>();
        services.TryAddSingleton<ISurpassApiSettingsProvider, SurpassApiSettingsProvider>();
        services.TryAddTransient<ISurpassApiVersion2, SurpassApiVersion2>();
        services.TryAddTransient<ISurpassOapi, SurpassOapi>();

        return services;
    }
}
