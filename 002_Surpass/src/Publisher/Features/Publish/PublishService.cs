/*
 * Sends a publish request to the publisher the factory picks for the runtime type of the settings.
 * That publisher's task, progress reports and cancellation pass straight through.
 */
using Surpass.Export;
using Surpass.Logging;
using Surpass.Publisher.Features.Publish._Internals;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.Publish;

[ViewService]
public class PublishService : IPublishService
{
    private readonly IPublisherFactory _publisherFactory;

    public PublishService(IPublisherFactory publisherFactory)
    {
        _publisherFactory = publisherFactory;
    }

    public Task<ExportResult> PublishAsync(PublishSettings settings,
                                           [SkipLogging] IProgress<PublishProgress> progress, [SkipLogging] CancellationToken ct)
    {
        // GetType gives the concrete settings subclass, not the declared PublishSettings, so each
        // format reaches its own publisher.
        var settingsType = settings.GetType();
        var publisher = _publisherFactory.CreatePublisher(settingsType);

        return publisher.PublishAsync(settings, progress, ct);
    }
}
