using System;

namespace Surpass.Api.Version2;

/// <summary>
/// API Version 2 generic JSON response.
/// </summary>
/// <typeparam name="T">Items type.</typeparam>
public record ApiV2Response<T>
{
    /// <summary>
    /// Filters count.
    /// </summary>
    public long? Count { get; init; }

    /// <summary>
    /// Results.
    /// </summary>
    public T[] Response { get; init; } = Array.Empty<T>();

    /// <summary>
    /// Server time zone.
    /// </summary>
    public string ServerTimeZone { get; init; } = string.Empty;
}
