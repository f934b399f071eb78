/*
 * Declares one cancellable asynchronous wait; its token parameter defaults to none.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.ItemPorting.SurpassApi;

public interface ISurpassApiRateLimiter
{
	ValueTask WaitAsync(CancellationToken cancellationToken = default);
}
