/*
 * Publisher abstractions: a non-generic IPublisher, a typed IPublisher<T> bound to one
 * PublishSettings subtype through a contravariant parameter, and a factory that returns a
 * publisher for a given settings type.
 */
using Surpass.ItemPorting;

namespace Surpass.Publisher.Features.Publish._Internals;

public interface IPublisher
{
	Task<ExportResult> PublishAsync(PublishSettings settings,
		IProgress<PublishProgress> progress, CancellationToken cancellationToken);
}

public interface IPublisherFactory
{
	IPublisher CreatePublisher(Type settingsType);
}

public interface IPublisher<in T> : IPublisher where T : PublishSettings
{
	Task<ExportResult> PublishAsync(T settings,
		IProgress<PublishProgress> progress, CancellationToken cancellationToken);
}
