/*
 * Envelopes for Oapi responses: either a single object under Response, defaulting to a new
 * instance, or a paged Results array, defaulting to empty.
 */
namespace Surpass.Api.Oapi;

public record OapiResponse<T>
    where T : new()
{
    public T Response { get; init; } = new T();
}

public record OapiResultsResponse<T>
{
    public int Count { get; init; }

    public int TotalPages { get; init; }

    public int Skip { get; init; }

    public int Top { get; init; }

    public T[] Results { get; init; } = [];
}
