/*
 * Untyped publish contract that takes base PublishSettings, reports PublishProgress and returns an
 * ExportResult.
 */
using Surpass.Export;

namespace Surpass.Publisher.Features.Publish._Internals;

public interface IPublisher
{
    Task<ExportResult> PublishAsync(PublishSettings settings, IProgress<PublishProgress> progress, CancellationToken cancellationToken);
}
