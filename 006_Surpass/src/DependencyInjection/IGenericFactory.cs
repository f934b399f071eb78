/*
 * Creates lifetime scopes and builds instances of T within a given scope, passing extra arguments.
 */
namespace Surpass.DependencyInjection;

public interface IGenericFactory
{
    LifetimeScope CreateLifetimeScope();

    T Create<T>(LifetimeScope lifetimeScope, params object[] args);
}
