/*
 * Registers publishing with PublishService, PublisherFactory and one IPublisher<TSettings> for
 * each settings type, so a publisher is resolved by the settings type it handles. Every
 * registration is transient, giving a fresh instance each time it is resolved.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.Features.Publish._Internals;
using Surpass.Publisher.Features.Publish._Internals.Spreadsheet;

namespace Surpass.DependencyInjection;

internal static class PublishServiceCollectionExtension
{
    public static IServiceCollection AddPublishFeature(this IServiceCollection services)
    {
        services.AddTransient<IPublishService, PublishService>();

        services.AddTransient<IPublisherFactory, PublisherFactory>();

        // Each helper adds to the same services instance; its return value is ignored here.
        AddSyreRiaQtiPublishing(services);

        AddSpreadsheetPublishing(services);

        AddInDesignPublishing(services);

        return services;
    }

    private static IServiceCollection AddSyreRiaQtiPublishing(this IServiceCollection services)
    {
        // The two QTI settings types each map to their own publisher class.
        services.AddTransient<IPublisher<QtiItemsPublishSettings>, QtiItemsPublisher>();
        services.AddTransient<IPublisher<QtiAdaptiveTestPublishSettings>, QtiAdaptiveTestPublisher>();

        return services;
    }

    private static IServiceCollection AddSpreadsheetPublishing(this IServiceCollection services)
    {
        services.AddTransient<IPublisher<SpreadsheetPublishSettings>, SpreadsheetPublisher>();

        return services;
    }

    private static IServiceCollection AddInDesignPublishing(this IServiceCollection services)
    {
        services.AddTransient<IPublisher<InDesignPublishSettings>, InDesignPublisher>();

        return services;
    }
}
