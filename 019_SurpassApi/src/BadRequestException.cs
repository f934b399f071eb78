using System.Net;
using System.Net.Http;

namespace Surpass.Api;

/// <summary>
/// Invalid request.
/// </summary>
public class BadRequestException : HttpRequestException
{
    /// <summary>
    /// Creates the strongly typed HTTP request exception.
    /// </summary>
    /// <param name="sourceException">Source generic HTTP request exception.</param>
    /// <param name="errors">Errors.</param>
    public BadRequestException(HttpRequestException sourceException, BadRequestError[] errors)
        : base("Surpass bad request", sourceException, HttpStatusCode.BadRequest)
    {
        // The error list comes from the response body, the source exception is kept as the inner
        // exception, and the status is always BadRequest.
        Errors = errors;
    }

    /// <summary>
    /// Errors.
    /// </summary>
    public BadRequestError[] Errors { get; }
}
