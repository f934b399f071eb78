/*
 * Declares a single awaitable WaitAsync whose cancellation token defaults to none.
 */
namespace Surpass.Common.SurpassApi;

public interface ISurpassApiRateLimiter
{
    ValueTask WaitAsync(CancellationToken cancellationToken = default);
}
