/*
 * Looks up, in the DI container, the publisher registered as IPublisher<T> for a given settings
 * type.
 */
using Microsoft.Extensions.DependencyInjection;

using System;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public class PublisherFactory : IPublisherFactory
    {
        private readonly IServiceProvider _services;

        public PublisherFactory(IServiceProvider services)
        {
            _services = services;
        }

        public IPublisher CreatePublisher(Type settingsType)
        {
            // A settings type S becomes IPublisher<S>, and GetRequiredService throws if no such
            // service is registered.
            var publisherType = typeof(IPublisher<>).MakeGenericType(settingsType);
            return (IPublisher)_services.GetRequiredService(publisherType);
        }
    }
}
