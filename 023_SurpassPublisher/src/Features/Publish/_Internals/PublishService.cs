/*
 * Routes a publish request to the publisher registered for the runtime settings type, so a derived
 * settings class selects its own publisher.
 */
using Surpass.ItemPorting;
using Surpass.Logging;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.Publish._Internals;

[ViewService]
public class PublishService(IPublisherFactory publisherFactory) : IPublishService
{
	public Task<ExportResult> PublishAsync(
		PublishSettings settings,
		[SkipLogging] IProgress<PublishProgress> progress,
		[SkipLogging] CancellationToken ct)
	{
		var type = settings.GetType();
		var publisher = publisherFactory.CreatePublisher(type);
		return publisher.PublishAsync(settings, progress, ct);
	}
}
