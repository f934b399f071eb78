namespace Surpass.Api.Oapi;

/// <summary>
/// Wrapper for results from the Surpass API.
/// </summary>
public record OapiResultsResponse<T>
{
    /// <summary>
    /// Results starts as an empty array, so a response without results gives an empty array instead
    /// of null.
    /// </summary>
    public OapiResultsResponse()
    {
        Results = Array.Empty<T>();
    }

    /// <summary>
    /// Gets the number of results included in the response.
    /// </summary>
    public int Count { get; init; }

    /// <summary>
    /// Gets the total number of pages available.
    /// </summary>
    public int TotalPages { get; init; }

    /// <summary>
    /// Gets the number of results that were skipped, i.e. the offset.
    /// </summary>
    public int Skip { get; init; }

    /// <summary>
    /// Gets the number of results requested to return.
    /// </summary>
    public int Top { get; init; }

    /// <summary>
    /// Gets the actual results.
    /// </summary>
    public T[] Results { get; init; }
}
