/*
 * Sends a publish request to the publisher registered for the runtime type of the settings object.
 * This lets each PublishSettings subclass have its own publisher without a type switch here.
 */
using Surpass.ItemPorting;

using System;
using System.Threading;
using System.Threading.Tasks;

using Surpass.Logging;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    [ViewService]
    public class PublishWizardService : IPublishWizardService
    {
        private readonly IPublisherFactory _publisherFactory;

        public PublishWizardService(IPublisherFactory publisherFactory)
        {
            _publisherFactory = publisherFactory;
        }

        public Task<ExportResult> PublishAsync(PublishSettings settings,
            [SkipLogging] IProgress<PublishProgress> progress,
            [SkipLogging] CancellationToken ct)
        {
            // GetType gives the derived type, so a subclass instance passed as PublishSettings
            // still selects that subclass's publisher.
            var type = settings.GetType();

            var publisher = _publisherFactory.CreatePublisher(type);

            return publisher.PublishAsync(settings, progress, ct);
        }
    }
}
