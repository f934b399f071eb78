/*
 * Abstract base class that keeps the HTTP client factory and rate limiter passed in by derived API
 * classes through its protected constructor.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Api.Oapi
{
    internal abstract class ApiBase
    {
        private readonly ISurpassHttpClientFactory _clientFactory;

        private readonly ISurpassApiRateLimiter _rateLimiter;

        protected ApiBase(ISurpassHttpClientFactory clientFactory, ISurpassApiRateLimiter rateLimiter)
        {
            _clientFactory = clientFactory;
            _rateLimiter = rateLimiter;
        }
    }
}
