/*
 * Declares two abstractions: an awaitable rate-limit gate and a factory that returns an HttpClient
 * for a relative URL.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Channels;

namespace Surpass.Api;

public interface ISurpassApiRateLimiter
{
    ValueTask WaitAsync(CancellationToken cancellationToken = default);
}

public interface ISurpassHttpClientFactory
{
    HttpClient CreateClient(string relativeUrl);
}
