/*
 * Resolves the registered IPublisher<T> for the given settings type and throws when none is
 * registered.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Surpass.Publisher.Features.Publish._Internals;

public class PublisherFactory(IServiceProvider services) : IPublisherFactory
{
	public IPublisher CreatePublisher(Type settingsType)
	{
		var publisherType = typeof(IPublisher<>).MakeGenericType(settingsType);
		return (IPublisher)services.GetRequiredService(publisherType);
	}
}
