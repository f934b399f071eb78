/*
 * Resolves the publisher for a settings type from the dependency injection container by closing
 * IPublisher<> over that type. Each settings type therefore needs a matching registration, or
 * GetRequiredService throws.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.Publisher.Features.Publish;

public class PublisherFactory : IPublisherFactory
{
    private readonly IServiceProvider _services;

    public PublisherFactory(IServiceProvider services)
    {
        _services = services;
    }

    public IPublisher CreatePublisher(Type settingsType)
    {
        var publisherType = typeof(IPublisher<>).MakeGenericType(settingsType);
        var publisher = (IPublisher)_services.GetRequiredService(publisherType);
        return publisher;
    }
}
