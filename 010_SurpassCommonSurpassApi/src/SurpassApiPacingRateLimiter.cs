/*
 * Spaces callers out in time. WaitAsync enqueues an unstarted task in an unbounded channel and
 * awaits it, while a loop begun in the constructor starts queued tasks in order and pauses a fixed
 * interval after each one.
 */
namespace Surpass.Common.SurpassApi;

using Microsoft.Extensions.Options;
using Surpass.Api;
using System.Threading.Channels;

public class SurpassApiPacingRateLimiter : ISurpassApiRateLimiter
{
    private readonly int _millisecondsDelay;
    private readonly Channel<Task> _requestsQueue = Channel.CreateUnbounded<Task>();

    public SurpassApiPacingRateLimiter(IOptions<SurpassApiOptions> options)
    {
        if (options.Value.RequestsPerSecond <= 0)
        {
            throw new ArgumentException(@"""RequestsPerSecond"" should be greater than 0", nameof(options));
        }
        // Uses integer division, so 4 per second gives 250 ms, 3 gives 333, and more than 1000
        // gives 0.
        _millisecondsDelay = 1000 / options.Value.RequestsPerSecond;
        StartRequestHandling();
    }

    public async ValueTask WaitAsync(CancellationToken cancellationToken = default)
    {
        var request = new Task(() => { }, cancellationToken);
        await _requestsQueue.Writer.WriteAsync(request, cancellationToken);
        await request;
    }

    private async void StartRequestHandling()
    {
        while (true)
        {
            var nextTask = await _requestsQueue.Reader.ReadAsync();
            // A task cancelled through its token is already completed, so it is skipped without a
            // delay.
            if (!nextTask.IsCompleted)
            {
                try
                {
                    nextTask.Start();
                }
                catch (InvalidOperationException)
                {
                    // Cancelled between the check and the start; skip it without a delay.
                    continue;
                }
                await Task.Delay(_millisecondsDelay);
            }
        }
    }
}
