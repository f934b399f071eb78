/*
 * Typed publisher contract that handles one PublishSettings subtype while still satisfying the
 * untyped IPublisher.
 */
using Surpass.Export;

namespace Surpass.Publisher.Features.Publish._Internals;

public interface IPublisher<T> : IPublisher
    where T : PublishSettings
{
    Task<ExportResult> PublishAsync(T settings, IProgress<PublishProgress> progress, CancellationToken cancellationToken);
}
