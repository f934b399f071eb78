/*
 * Returns an untyped IPublisher chosen by a settings Type given at runtime.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

public interface IPublisherFactory
{
    IPublisher CreatePublisher(Type settingsType);
}
