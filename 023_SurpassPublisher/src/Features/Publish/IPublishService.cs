/*
 * Contract for publishing with given settings, reporting progress and taking a cancellation token.
 */
using Surpass.Export;

namespace Surpass.Publisher.Features.Publish;

public interface IPublishService
{
	Task<ExportResult> PublishAsync(PublishSettings settings,
		IProgress<PublishProgress> progress, CancellationToken ct);
}
