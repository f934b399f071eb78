/*
 * Resolves the publisher registered in the service container for a given settings type.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

/// <inheritdoc />
public class PublisherFactory : IPublisherFactory
{
    /// <inheritdoc />
    public PublisherFactory(System.IServiceProvider services) =>
        _services = services;

    /// <inheritdoc />
    public IPublisher CreatePublisher(System.Type settingsType)
    {
        // Builds IPublisher<T> for the settings type; GetRequiredService throws if no such service
        // is registered.
        var publisherType = typeof(IPublisher<>).MakeGenericType(settingsType);
        var service       = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService(_services, publisherType);
        return (IPublisher)service;
    }

    private readonly System.IServiceProvider _services;
}
