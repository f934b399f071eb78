using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;

namespace Surpass.Api;

/// <summary>
/// Strategy that limits the number of API write requests being sent to specific amount per second (smoothing concurrent requests).
/// </summary>
public class SurpassApiPacingRateLimiter : ISurpassApiRateLimiter
{
    /// <summary>
    /// The queue is unbounded, so enqueueing never waits, and each queued task is a gate that its
    /// caller awaits.
    /// </summary>
    private readonly Channel<Task> _requestsQueue = Channel.CreateUnbounded<Task>();
    private readonly int _millisecondsDelay;

    /// <summary>
    /// Creates the pacing rate limiter instance.
    /// </summary>
    /// <param name="options">Configuration options.</param>
    /// <exception cref="ArgumentException">Provided value of \"RequestsPerSecond\" is not valid.</exception>
    public SurpassApiPacingRateLimiter(IOptions<SurpassApiOptions> options)
    {
        if (options.Value.RequestsPerSecond <= 0)
        {
            throw new ArgumentException("\"RequestsPerSecond\" should be greater than 0", nameof(options));
        }
        // With integer division, 5 per second gives 200 ms, and more than 1000 per second gives a
        // delay of 0.
        _millisecondsDelay = 1000 / options.Value.RequestsPerSecond;
        StartRequestHandling();
    }

    /// <summary>
    /// Triggers the rate limiter evaluation. Awaits when the caller is allowed to add one more request.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token.</param>
    public async ValueTask WaitAsync(CancellationToken cancellationToken = default)
    {
        // The task is created unstarted, so it completes only when the handling loop starts it.
        var task = new Task(() => { });
        await _requestsQueue.Writer.WriteAsync(task, cancellationToken).ConfigureAwait(false);
        await task.ConfigureAwait(false);
    }

    /// <summary>
    /// This loop runs for the life of the instance and releases one waiter per interval, in queue
    /// order.
    /// </summary>
    private async void StartRequestHandling()
    {
        while (true)
        {
            var task = await _requestsQueue.Reader.ReadAsync().ConfigureAwait(false);
            task.Start();
            await Task.Delay(_millisecondsDelay).ConfigureAwait(false);
        }
    }
}
